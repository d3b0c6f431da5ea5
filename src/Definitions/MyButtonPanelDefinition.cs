/*
 * Links the button panel definition, a functional block definition, to its object builder type and
 * gives it an activator that creates default instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using Sandbox.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ButtonPanelDefinition))]
    public class MyButtonPanelDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Every call makes a new object; no instance is reused between calls.
        /// </summary>
        private class MyButtonPanelDefinitionActivator : IActivator, IActivator<MyButtonPanelDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyButtonPanelDefinition();
            }

            MyButtonPanelDefinition IActivator<MyButtonPanelDefinition>.CreateInstance()
            {
                return new MyButtonPanelDefinition();
            }
        }
    }
}
