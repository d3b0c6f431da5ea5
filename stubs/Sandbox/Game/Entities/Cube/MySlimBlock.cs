// Stand-in for the game's block data: its PCU, its integrity (damaged below the maximum) and its
// inventory, if it has one.
namespace Sandbox.Game.Entities.Cube
{
	public class MySlimBlock
	{
		public int PCU { get; set; } = 1;

		public float MaxIntegrity { get; set; } = 100f;

		public float Integrity { get; set; } = 100f;

		public MyInventory Inventory { get; set; }
	}
}
