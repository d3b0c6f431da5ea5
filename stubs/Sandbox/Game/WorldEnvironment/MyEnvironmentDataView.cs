// Stand-in for the game's view of a sector's environment data: its items, all in one logical sector of the same id.
using System.Collections.Generic;
using VRageMath;

namespace Sandbox.Game.WorldEnvironment
{
	public struct ItemInfo
	{
		public Vector3 Position;
		public Quaternion Rotation;
		public short ModelIndex;
	}

	public class MyLogicalEnvironmentSectorBase
	{
		public long Id;
	}

	public class MyEnvironmentDataView
	{
		private readonly MyLogicalEnvironmentSectorBase m_logicalSector;

		public MyEnvironmentDataView(long sectorId, List<ItemInfo> items)
		{
			m_logicalSector = new MyLogicalEnvironmentSectorBase { Id = sectorId };
			Items = items;
		}

		public List<ItemInfo> Items { get; }

		public void GetLogicalSector(int item, out int offsetInModule, out MyLogicalEnvironmentSectorBase sector)
		{
			offsetInModule = item;
			sector = m_logicalSector;
		}
	}
}
