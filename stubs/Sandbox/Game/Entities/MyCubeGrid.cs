// Stand-in for the game's grid entity.
using System.Collections.Generic;
using System.Linq;
using Sandbox.Game.Entities.Cube;
using VRage.Game;
using VRage.Game.Entity;

namespace Sandbox.Game.Entities
{
	public class MyCubeGrid : MyEntity
	{
		public MyCubeSize GridSizeEnum { get; set; }

		public bool IsStatic { get; set; }

		public long OwnerId { get; set; }

		public List<MySlimBlock> Blocks { get; } = new List<MySlimBlock>();

		/// <summary>
		/// Summed on each read here; the engine keeps a running total.
		/// </summary>
		public int BlocksPCU => Blocks.Sum(b => b.PCU);
	}
}
