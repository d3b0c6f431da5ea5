// Stand-in for the game's control ids of the gameplay contexts.
using VRage.Utils;

namespace Sandbox.Game
{
	public static class MyControlsSpace
	{
		public static readonly MyStringId USE = MyStringId.GetOrCompute("USE");
	}
}
