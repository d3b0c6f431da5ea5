/*
 * Registers the beacon definition, a functional block definition, for its object builder type and
 * gives it an activator that builds default instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_BeaconDefinition))]
    public class MyBeaconDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// The generic path returns the definition type directly; the non-generic path returns the
        /// same thing as object.
        /// </summary>
        private class MyBeaconDefinitionActivator : IActivator, IActivator<MyBeaconDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyBeaconDefinition();
            }

            MyBeaconDefinition IActivator<MyBeaconDefinition>.CreateInstance()
            {
                return new MyBeaconDefinition();
            }
        }
    }
}
