// Stand-in for the mod API's grid storage data: a grid near the terminal or in the store, the
// sharing kind of a stored grid and the results of the storage requests.
// The storage's grid type is the engine's grid size under a second name.
global using MyGridType = VRage.Game.MyCubeSize;
using System;

namespace Sandbox.ModAPI
{
	public class MyGridStorageItemInfo
	{
		public long EntityId;
		public Guid Id;
		public string DisplayName;
		public MyGridType GridType;
		public int BlockCount;
		public int PcuCount;
		public long OwnerId;
		public MyStoredGridOwnershipKind OwnershipKind;
	}

	public enum MyStoredGridOwnershipKind
	{
		Faction,
		Identity
	}

	[Flags]
	public enum MyGridStorageRequestResult
	{
		None = 0,
		Success = 1 << 0,
		OkDropInventory = 1 << 1,
		ErrorOwner = 1 << 2,
		ErrorGridMissing = 1 << 3,
		ErrorInventoryLimits = 1 << 4,
		ErrorBlockLimits = 1 << 5,
		ErrorFunctionalLinkedGrids = 1 << 6,
		InsufficientPCU = 1 << 7,
		SpawnSpotOccupied = 1 << 8,
		CannotSpawnBlocksLimits = 1 << 9
	}
}
