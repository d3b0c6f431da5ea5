/*
 * Associates the camera block definition, a functional block definition, with its object builder
 * type and supplies an activator for new, blank instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using Sandbox.Definitions;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_CameraBlockDefinition))]
    public class MyCameraBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Both methods call the parameterless constructor and return the result, typed as object
        /// or as the definition.
        /// </summary>
        private class MyCameraBlockDefinitionActivator : IActivator, IActivator<MyCameraBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyCameraBlockDefinition();
            }

            MyCameraBlockDefinition IActivator<MyCameraBlockDefinition>.CreateInstance()
            {
                return new MyCameraBlockDefinition();
            }
        }
    }
}
