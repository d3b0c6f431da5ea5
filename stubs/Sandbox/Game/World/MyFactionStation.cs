// Stand-in for the game's faction station: where it is, what kind it is, its economy bonuses and the items its store lists.
using System.Collections.Generic;
using Sandbox.Game.Entities.Blocks;
using VRage.Game.ModAPI;
using VRageMath;

namespace Sandbox.Game.World
{
	public class MyFactionStation : IMyFactionStation
	{
		public long Id { get; set; }

		public string Name { get; set; }

		public string PrefabName { get; set; }

		public Vector3D Position { get; set; }

		public MyStationTypeEnum Type { get; set; }

		public bool IsDeepSpaceStation { get; set; }

		public float OffersBonus { get; set; }

		public float OrdersBonus { get; set; }

		public List<MyStoreItem> StoreItems { get; } = new List<MyStoreItem>();
	}

	public enum MyStationTypeEnum
	{
		GasStation,
		Outpost,
		Military,
		Mining
	}
}
