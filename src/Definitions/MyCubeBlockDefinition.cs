/*
 * Ties the cube block definition, a physical model definition, to its object builder type and
 * supplies an activator that creates new instances with default values.
 */
using VRageMath;
using Sandbox.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_CubeBlockDefinition))]
    public class MyCubeBlockDefinition : MyPhysicalModelDefinition
    {
        /// <summary>
        /// Every call constructs a separate object; the two methods differ only in their return
        /// type.
        /// </summary>
        private class MyCubeBlockDefinitionActivator : IActivator, IActivator<MyCubeBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyCubeBlockDefinition();
            }

            MyCubeBlockDefinition IActivator<MyCubeBlockDefinition>.CreateInstance()
            {
                return new MyCubeBlockDefinition();
            }
        }
    }
}
