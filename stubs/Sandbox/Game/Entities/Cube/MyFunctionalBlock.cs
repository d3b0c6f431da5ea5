// Stand-in for the game's functional block: a cube block that the mod API sees with its components.
using Sandbox.ModAPI;

namespace Sandbox.Game.Entities.Cube
{
	public class MyFunctionalBlock : MyCubeBlock, IMyFunctionalBlock
	{
	}
}
