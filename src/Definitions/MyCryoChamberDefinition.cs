/*
 * Registers the cryo chamber definition for its object builder type. It derives from the cockpit
 * definition above, so it is also a ship controller definition. An activator creates new
 * instances.
 */
namespace Sandbox.Definitions
{
    using Sandbox.Common.ObjectBuilders.Definitions;
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Network;
    using VRageMath;

    [MyDefinitionType(typeof(MyObjectBuilder_CryoChamberDefinition))]
    public class MyCryoChamberDefinition : MyCockpitDefinition
    {
        /// <summary>
        /// Returns cryo chamber instances only, never plain cockpit definitions, through either
        /// interface.
        /// </summary>
        private class MyCryoChamberDefinitionActivator : IActivator, IActivator<MyCryoChamberDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyCryoChamberDefinition();
            }

            MyCryoChamberDefinition IActivator<MyCryoChamberDefinition>.CreateInstance()
            {
                return new MyCryoChamberDefinition();
            }
        }
    }
}
