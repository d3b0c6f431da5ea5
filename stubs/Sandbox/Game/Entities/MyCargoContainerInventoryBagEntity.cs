// Stand-in for the game's loot bag: an entity that holds an inventory and has integrity.
using VRage.Game.Entity;
using VRage.Game.ObjectBuilders;

namespace Sandbox.Game.Entities
{
	[MyEntityType(typeof(MyObjectBuilder_InventoryBagEntity))]
	public class MyCargoContainerInventoryBagEntity : MyEntity
	{
		public float Integrity { get; set; }
	}
}
