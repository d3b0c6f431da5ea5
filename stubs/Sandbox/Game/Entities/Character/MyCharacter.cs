// Stand-in for the game's character entity: what the character carries and does, as the world sets it.
using Sandbox.Game;
using VRage.Game.Components;

namespace Sandbox.Game.Entities.Character
{
	public class MyCharacter
	{
		private readonly MyInventory m_inventory = new MyInventory();

		public MyInventory GetInventory(int index = 0)
		{
			return index == 0 ? m_inventory : null;
		}

		public MyPositionComponentBase PositionComp { get; } = new MyPositionComponentBase();
	}
}
