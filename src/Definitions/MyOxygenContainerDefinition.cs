/*
 * Binds MyOxygenContainerDefinition, a physical item definition, to its builder type and adds an
 * activator for parameterless creation.
 */
#region Using

using Sandbox.Common.ObjectBuilders.Definitions;
using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Utils;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_OxygenContainerDefinition))]
    public partial class MyOxygenContainerDefinition : MyPhysicalItemDefinition
    {
        /// <summary>
        /// Through MyPhysicalItemDefinition, the created object carries the inherited Volume,
        /// CanPlayerOrder, MaximumOrderAmount, CanPlayerOffer and MaximumOfferAmount fields.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyOxygenContainerDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyOxygenContainerDefinition();
            }

            MyOxygenContainerDefinition IActivator<MyOxygenContainerDefinition>.CreateInstance()
            {
                return new MyOxygenContainerDefinition();
            }
        }
    }
}
