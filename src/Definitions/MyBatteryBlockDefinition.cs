/*
 * Maps the battery block definition, which derives from the power producer definition, to its
 * object builder type and pairs it with an activator for new instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using Sandbox.Definitions;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_BatteryBlockDefinition))]
    public class MyBatteryBlockDefinition : MyPowerProducerDefinition
    {
        /// <summary>
        /// Both methods construct a new object on every call and keep no cache or shared state.
        /// </summary>
        private class MyBatteryBlockDefinitionActivator : IActivator, IActivator<MyBatteryBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyBatteryBlockDefinition();
            }

            MyBatteryBlockDefinition IActivator<MyBatteryBlockDefinition>.CreateInstance()
            {
                return new MyBatteryBlockDefinition();
            }
        }
    }
}
