/*
 * Turns a MyObjectBuilder_PhysicalItemDefinition into a definition object: the activator creates
 * an instance, and then Init fills in the base data before it copies the volume and the order and
 * offer settings from the builder into public fields.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Utils;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_PhysicalItemDefinition))]
    public partial class MyPhysicalItemDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyPhysicalItemDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyPhysicalItemDefinition();
            }

            MyPhysicalItemDefinition IActivator<MyPhysicalItemDefinition>.CreateInstance()
            {
                return new MyPhysicalItemDefinition();
            }
        }

        public float Volume;

        public bool CanPlayerOrder;

        public int MaximumOrderAmount;

        public bool CanPlayerOffer;

        public int MaximumOfferAmount;

        /// <summary>
        /// Calls base.Init first so that the inherited data is in place, and then casts, so a
        /// builder that is not a MyObjectBuilder_PhysicalItemDefinition throws InvalidCastException
        /// after the base has already read it.
        /// </summary>
        protected override void Init(MyObjectBuilder_DefinitionBase builder)
        {
            base.Init(builder);
            var ob = (MyObjectBuilder_PhysicalItemDefinition)builder;
            // Values are copied exactly as the builder holds them, with no range checks or
            // defaults applied here.
            Volume = ob.Volume;
            CanPlayerOrder = ob.CanPlayerOrder;
            MaximumOrderAmount = ob.MaximumOrderAmount;
            CanPlayerOffer = ob.CanPlayerOffer;
            MaximumOfferAmount = ob.MaximumOfferAmount;
        }
    }
}
