// Stand-in for the game's character entity: what the character carries and does, as the world sets it.
using Sandbox.Engine.Utils;
using Sandbox.Game;
using Sandbox.Game.Entities.Character.Components;
using VRage.Game;
using VRage.Game.Entity;
using VRage.Utils;

namespace Sandbox.Game.Entities.Character
{
	public class MyCharacter : MyEntity, IMyControllableEntity
	{
		/// <summary>
		/// Unlike the engine's component, a plain field, which the entity extension GetInventory
		/// does not see.
		/// </summary>
		private readonly MyInventory m_inventory = new MyInventory();

		public MyInventory GetInventory(int index = 0)
		{
			return index == 0 ? m_inventory : null;
		}

		public MyCharacterStatComponent StatComp { get; set; } = new MyCharacterStatComponent();

		public bool CanSprint { get; set; } = true;

		public bool WantsSprint { get; set; }

		public MyCharacterMovementEnum CurrentMovementState { get; set; }

		public MyEntity UsingEntity { get; set; }

		public MyDefinitionId? EquippedSeedItemId { get; set; }

		public MyStringId ControlContext => MySpaceBindingCreator.CX_CHARACTER;
	}
}
