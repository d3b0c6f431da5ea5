/*
 * Registers MyFactionTypeDefinition for its object builder and supplies an activator for new
 * instances. In Init it copies the builder's offer and order id lists into arrays of
 * MyDefinitionId.
 */
using System.Linq;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_FactionTypeDefinition), null)]
	public partial class MyFactionTypeDefinition : MyDefinitionBase
	{
		private class InstanceActivator : IActivator, IActivator<MyFactionTypeDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyFactionTypeDefinition();
			}

			MyFactionTypeDefinition IActivator<MyFactionTypeDefinition>.CreateInstance()
			{
				return new MyFactionTypeDefinition();
			}
		}

		/// <summary>
		/// Has the same order and count as the builder's list, or is empty when that list was
		/// absent; OrdersList below follows the same rule.
		/// </summary>
		public MyDefinitionId[] OffersList;

		public MyDefinitionId[] OrdersList;

		/// <summary>
		/// A missing list in the data gives an empty one.
		/// </summary>
		protected override void Init(MyObjectBuilder_DefinitionBase builder)
		{
			// Lets the base type handle its part of the builder before this type reads its own
			// lists.
			base.Init(builder);
			// The cast throws if builder is not the faction type object builder.
			var ob = (VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_FactionTypeDefinition)builder;
			// For example, three serializable ids become a three-element array in the same order.
			OffersList = (ob.OffersList ?? new SerializableDefinitionId[0]).Select(id => (MyDefinitionId)id).ToArray();
			OrdersList = (ob.OrdersList ?? new SerializableDefinitionId[0]).Select(id => (MyDefinitionId)id).ToArray();
		}
	}
}
