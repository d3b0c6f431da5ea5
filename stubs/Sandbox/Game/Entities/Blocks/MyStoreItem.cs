// Stand-in for the game's store item: one offer or order that a store lists, with its price and amount.
using VRage.Game;

namespace Sandbox.Game.Entities.Blocks
{
	public class MyStoreItem
	{
		public long Id { get; set; }

		public MyDefinitionId Item { get; set; }

		public ItemTypes ItemType { get; set; }

		public MyStoreItemTypes StoreItemType { get; set; }

		public int Amount { get; set; }

		public int PricePerUnit { get; set; }

		public int PreviousPricePerUnit { get; set; }
	}

	public enum ItemTypes
	{
		PhysicalItem,
		Gas
	}

	public enum MyStoreItemTypes
	{
		Offer,
		Order
	}
}
