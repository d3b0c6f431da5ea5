// Stand-in for the game's character entity: what the character carries and does, as the world sets it.
using Sandbox.Game;
using Sandbox.Game.Entities.Character.Components;
using VRage.Game;
using VRage.Game.Components;
using VRage.Game.Entity;

namespace Sandbox.Game.Entities.Character
{
	public class MyCharacter : IMyControllableEntity
	{
		private readonly MyInventory m_inventory = new MyInventory();

		public MyInventory GetInventory(int index = 0)
		{
			return index == 0 ? m_inventory : null;
		}

		public MyEntityComponentContainer Components { get; } = new MyEntityComponentContainer();

		public MyCharacterStatComponent StatComp { get; set; } = new MyCharacterStatComponent();

		public bool CanSprint { get; set; } = true;

		public bool WantsSprint { get; set; }

		public MyCharacterMovementEnum CurrentMovementState { get; set; }

		public MyEntity UsingEntity { get; set; }

		public MyDefinitionId? EquippedSeedItemId { get; set; }
	}
}
