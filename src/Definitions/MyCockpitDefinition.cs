/*
 * Registers the cockpit definition, a ship controller definition, for its object builder type. The
 * cryo chamber definition later in this document derives from it. An activator creates new
 * instances.
 */
namespace Sandbox.Definitions
{
    using Sandbox.Common.ObjectBuilders.Definitions;
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Network;
    using VRageMath;

    [MyDefinitionType(typeof(MyObjectBuilder_CockpitDefinition))]
    public class MyCockpitDefinition : MyShipControllerDefinition
    {
        /// <summary>
        /// Both creation paths return a new default instance on every call.
        /// </summary>
        private class MyCockpitDefinitionActivator : IActivator, IActivator<MyCockpitDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyCockpitDefinition();
            }

            MyCockpitDefinition IActivator<MyCockpitDefinition>.CreateInstance()
            {
                return new MyCockpitDefinition();
            }
        }
    }
}
