/*
 * Associates MyPhysicalModelCollectionDefinition with
 * MyObjectBuilder_PhysicalModelCollectionDefinition and supplies an activator that produces new
 * instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_PhysicalModelCollectionDefinition))]
    public partial class MyPhysicalModelCollectionDefinition : MyDefinitionBase
    {
        /// <summary>
        /// A private nested implementation of both activator interfaces, whose two methods differ
        /// only in declared return type and each construct a new object per call.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyPhysicalModelCollectionDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyPhysicalModelCollectionDefinition();
            }

            MyPhysicalModelCollectionDefinition IActivator<MyPhysicalModelCollectionDefinition>.CreateInstance()
            {
                return new MyPhysicalModelCollectionDefinition();
            }
        }
    }
}
