// Stand-in for the engine's movement states of a character.
namespace Sandbox.Game.Entities.Character
{
	public enum MyCharacterMovementEnum
	{
		Standing,
		Sprinting
	}
}
