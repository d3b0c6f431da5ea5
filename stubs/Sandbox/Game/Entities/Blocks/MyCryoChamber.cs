// Stand-in for the game's cryo chamber block.
using VRage.Game.Entity;

namespace Sandbox.Game.Entities.Blocks
{
	public class MyCryoChamber : MyEntity
	{
	}
}
