// Stand-in for the game's entity extensions: an entity's inventory is its inventory component.
using VRage.Game.Entity;

namespace Sandbox.Game.Entities
{
	public static class MyEntityExtensions
	{
		public static MyInventory GetInventory(this MyEntity entity, int index = 0)
		{
			return index == 0 ? entity.Components.Get<MyInventoryBase>() as MyInventory : null;
		}
	}
}
