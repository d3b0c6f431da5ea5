// Stand-in for the game's common text ids: each id is its own name.
using VRage.Utils;

namespace Sandbox.Game
{
	public static class MyCommonTexts
	{
		public static readonly MyStringId Gamepad_Help_TabControl_Left = MyStringId.GetOrCompute("Gamepad_Help_TabControl_Left");
		public static readonly MyStringId Gamepad_Help_TabControl_Right = MyStringId.GetOrCompute("Gamepad_Help_TabControl_Right");
	}
}
