// Stand-in for the game's interface of what a player can control.
namespace Sandbox.Game.Entities
{
	public interface IMyControllableEntity
	{
	}
}
