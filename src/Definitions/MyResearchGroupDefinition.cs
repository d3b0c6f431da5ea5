/*
 * Binds MyResearchGroupDefinition to MyObjectBuilder_ResearchGroupDefinition and provides an
 * activator that constructs it without arguments.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Utils;

namespace Sandbox.Definitions
{
    /// <summary>
    /// Declared without partial, so apart from the inherited MyDefinitionBase members this class
    /// holds only the nested activator.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ResearchGroupDefinition))]
    public class MyResearchGroupDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyResearchGroupDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyResearchGroupDefinition();
            }

            MyResearchGroupDefinition IActivator<MyResearchGroupDefinition>.CreateInstance()
            {
                return new MyResearchGroupDefinition();
            }
        }
    }
}
