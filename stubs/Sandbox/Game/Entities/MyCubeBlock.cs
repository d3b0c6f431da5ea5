// Stand-in for the game's block: an entity with an owner.
using VRage.Game.Entity;

namespace Sandbox.Game.Entities
{
	public class MyCubeBlock : MyEntity
	{
		public long OwnerId { get; set; }
	}
}
