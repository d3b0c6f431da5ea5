// Stand-in for the mod API's inventory item: one stack of an inventory.
namespace VRage.Game.ModAPI
{
	public interface IMyInventoryItem
	{
		uint ItemId { get; }

		MyObjectBuilder_PhysicalObject Content { get; }
	}
}
