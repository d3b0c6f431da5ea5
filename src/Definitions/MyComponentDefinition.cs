/*
 * Binds the component definition, a physical item definition, to its object builder type and gives
 * it an activator that builds empty instances.
 */
#region Using

using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;


#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ComponentDefinition))]
    public class MyComponentDefinition : MyPhysicalItemDefinition
    {
        /// <summary>
        /// The generic method returns the definition type directly; the other returns the same
        /// object typed as object.
        /// </summary>
        private class MyComponentDefinitionActivator : IActivator, IActivator<MyComponentDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyComponentDefinition();
            }

            MyComponentDefinition IActivator<MyComponentDefinition>.CreateInstance()
            {
                return new MyComponentDefinition();
            }
        }
    }
}
