// Stand-in for the game's grid entity.
namespace Sandbox.Game.Entities
{
	public class MyCubeGrid
	{
	}
}
