/*
 * Maps MyObjectBuilder_PrefabDefinition to MyPrefabDefinition, declared directly on
 * MyDefinitionBase, and supplies an activator that yields new instances.
 */
using Sandbox.Definitions;
using VRage.Data;
using VRage.FileSystem;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_PrefabDefinition))]
    public partial class MyPrefabDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyPrefabDefinition>
        {
            /// <summary>
            /// Returns a new instance typed as object, for callers that use only the non-generic
            /// interface.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyPrefabDefinition();
            }

            MyPrefabDefinition IActivator<MyPrefabDefinition>.CreateInstance()
            {
                return new MyPrefabDefinition();
            }
        }
    }
}
