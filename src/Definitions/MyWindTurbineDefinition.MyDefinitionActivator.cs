/*
 * Provides wind turbine definitions, a kind of power producer definition, through a nested
 * factory. Its untyped and typed methods each return a new instance built with the default
 * constructor.
 */
using VRage.Utils;

using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_WindTurbineDefinition))]
    public partial class MyWindTurbineDefinition : MyPowerProducerDefinition
    {
        private class MyDefinitionActivator : IActivator, IActivator<MyWindTurbineDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyWindTurbineDefinition();
            }

            /// <summary>
            /// Returns a separate object from the untyped path, and no instance is reused between
            /// calls.
            /// </summary>
            MyWindTurbineDefinition IActivator<MyWindTurbineDefinition>.CreateInstance()
            {
                return new MyWindTurbineDefinition();
            }
        }
    }
}
