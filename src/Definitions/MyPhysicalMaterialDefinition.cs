/*
 * Binds MyPhysicalMaterialDefinition, derived directly from MyDefinitionBase, to its builder type
 * and gives it an activator that creates it without arguments.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_PhysicalMaterialDefinition))]
    public partial class MyPhysicalMaterialDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyPhysicalMaterialDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyPhysicalMaterialDefinition();
            }

            /// <summary>
            /// Returns the concrete MyPhysicalMaterialDefinition, so callers using the generic
            /// interface need no cast from object.
            /// </summary>
            MyPhysicalMaterialDefinition IActivator<MyPhysicalMaterialDefinition>.CreateInstance()
            {
                return new MyPhysicalMaterialDefinition();
            }
        }
    }
}
