/*
 * Associates MyPrefabThrowerDefinition with its object builder type and gives it an activator, and
 * the class derives straight from MyDefinitionBase.
 */
using VRage.Data;
using VRage.Game.Definitions;
using VRage.FileSystem;
using VRage.Game;
using VRage.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_PrefabThrowerDefinition))]
    public partial class MyPrefabThrowerDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyPrefabThrowerDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyPrefabThrowerDefinition();
            }

            /// <summary>
            /// Creates a distinct object on each call, typed as MyPrefabThrowerDefinition.
            /// </summary>
            MyPrefabThrowerDefinition IActivator<MyPrefabThrowerDefinition>.CreateInstance()
            {
                return new MyPrefabThrowerDefinition();
            }
        }
    }
}
