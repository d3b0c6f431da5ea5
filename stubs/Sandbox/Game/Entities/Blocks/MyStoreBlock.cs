// Stand-in for a store block that a player built: its name, where it is and the items it lists.
using System.Collections.Generic;
using VRageMath;

namespace Sandbox.Game.Entities.Blocks
{
	public class MyStoreBlock
	{
		public string Name { get; set; }

		public Vector3D Position { get; set; }

		public List<MyStoreItem> StoreItems { get; } = new List<MyStoreItem>();
	}
}
