/*
 * Maps MyObjectBuilder_ResearchBlockDefinition to MyResearchBlockDefinition, which derives
 * directly from MyDefinitionBase, and gives it an activator.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ResearchBlockDefinition))]
    public partial class MyResearchBlockDefinition : MyDefinitionBase
    {
        /// <summary>
        /// A private nested class implementing both activator interfaces, where each method
        /// constructs a new definition with no arguments.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyResearchBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyResearchBlockDefinition();
            }

            MyResearchBlockDefinition IActivator<MyResearchBlockDefinition>.CreateInstance()
            {
                return new MyResearchBlockDefinition();
            }
        }
    }
}
