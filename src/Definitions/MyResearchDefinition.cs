/*
 * Registers MyResearchDefinition for its object builder type and supplies an activator that
 * creates new instances.
 */
using VRage.Data;
using VRage.ObjectBuilders;
using VRage.Utils;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    /// <summary>
    /// The class is not partial, so the activator is its only declared member and any data it holds
    /// comes from MyDefinitionBase.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ResearchDefinition))]
    public class MyResearchDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyResearchDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyResearchDefinition();
            }

            MyResearchDefinition IActivator<MyResearchDefinition>.CreateInstance()
            {
                return new MyResearchDefinition();
            }
        }
    }
}
