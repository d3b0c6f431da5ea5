/*
 * Binds MyPoweredCargoContainerDefinition, which extends MyCargoContainerDefinition, to its
 * builder type and provides an activator that creates it without arguments.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Data;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Utils;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_PoweredCargoContainerDefinition))]
    public partial class MyPoweredCargoContainerDefinition : MyCargoContainerDefinition
    {
        /// <summary>
        /// Constructs this subclass itself, so callers receive a MyPoweredCargoContainerDefinition
        /// rather than its MyCargoContainerDefinition base.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyPoweredCargoContainerDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyPoweredCargoContainerDefinition();
            }

            MyPoweredCargoContainerDefinition IActivator<MyPoweredCargoContainerDefinition>.CreateInstance()
            {
                return new MyPoweredCargoContainerDefinition();
            }
        }
    }
}
