// Stand-in for the game's component set-up from definitions. The data's entity containers are not here: the one
// container this code sets up is a forageable's, an inventory and a random-cargo component for its definition.
using Sandbox.Game.EntityComponents;
using VRage.Game;
using VRage.Game.Components;
using VRage.Game.Entity;
using VRage.ObjectBuilders;
using VRage.Utils;

namespace Sandbox.Game.Entities
{
	public static class MyComponentContainerExtension
	{
		public static void InitComponents(this MyEntityComponentContainer container, MyObjectBuilderType type, MyStringHash subtypeName)
		{
			container.Add<MyInventoryBase>(new MyInventory());
			container.Add(new MyRandomCargoEntityComponent(new MyDefinitionId(type, subtypeName)));
		}
	}
}
