/*
 * Associates MyRadioAntennaDefinition with its builder type, passing null as the attribute's
 * second argument, and gives it an activator for new instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_RadioAntennaDefinition), null)]
    public partial class MyRadioAntennaDefinition : MyFunctionalBlockDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyRadioAntennaDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyRadioAntennaDefinition();
            }

            /// <summary>
            /// Typed creation path that returns a fresh MyRadioAntennaDefinition on each call.
            /// </summary>
            MyRadioAntennaDefinition IActivator<MyRadioAntennaDefinition>.CreateInstance()
            {
                return new MyRadioAntennaDefinition();
            }
        }
    }
}
