// Stand-in for the game's door block.
namespace Sandbox.Game.Entities
{
	public class MyDoorBase
	{
	}
}
