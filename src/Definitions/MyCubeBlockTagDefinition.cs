/*
 * Associates the cube block tag definition, a direct subclass of the definition base, with its
 * object builder type and adds an activator for new instances.
 */
namespace Sandbox.Definitions
{
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Network;

    [MyDefinitionType(typeof(MyObjectBuilder_CubeBlockTagDefinition), null)]
    public class MyCubeBlockTagDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Each call produces an independent, default-constructed tag definition.
        /// </summary>
        private class MyCubeBlockTagDefinitionActivator : IActivator, IActivator<MyCubeBlockTagDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyCubeBlockTagDefinition();
            }

            MyCubeBlockTagDefinition IActivator<MyCubeBlockTagDefinition>.CreateInstance()
            {
                return new MyCubeBlockTagDefinition();
            }
        }
    }
}
