// Stand-in for the game's object builders of a forageable and of a loot bag.
using VRage.ObjectBuilders;

namespace VRage.Game.ObjectBuilders
{
	public class MyObjectBuilder_ForageableEntity : MyObjectBuilder_EntityBase
	{
		public SerializableDefinitionId PhysicalItemDefinitionId;
		public long PlanetId;
		public long SectorId;
		public int ItemId;
	}

	public class MyObjectBuilder_InventoryBagEntity : MyObjectBuilder_EntityBase
	{
	}
}
