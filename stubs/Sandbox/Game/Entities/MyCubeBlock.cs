// Stand-in for the game's block: an entity with an owner, on a grid.
using VRage.Game.Entity;

namespace Sandbox.Game.Entities
{
	public class MyCubeBlock : MyEntity
	{
		public long OwnerId { get; set; }

		public MyCubeGrid CubeGrid { get; set; }

		public string DisplayNameText => DisplayName;
	}
}
