// Stand-in for the game's interface of an entity that a player controls: its input context.
using VRage.Utils;

namespace Sandbox.Game.Entities
{
	public interface IMyControllableEntity
	{
		MyStringId ControlContext { get; }
	}
}
