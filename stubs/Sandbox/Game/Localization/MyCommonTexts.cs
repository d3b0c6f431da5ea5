// Stand-in for the game's common text ids: each id is its own name (no text table ships).
using VRage.Utils;

namespace Sandbox.Game.Localization
{
	public static class MyCommonTexts
	{
		public static readonly MyStringId DetailLargeGrid = MyStringId.GetOrCompute("DetailLargeGrid");
		public static readonly MyStringId DetailSmallGrid = MyStringId.GetOrCompute("DetailSmallGrid");
		public static readonly MyStringId Error = MyStringId.GetOrCompute("Error");
		public static readonly MyStringId Gamepad_Help_TabControl_Left = MyStringId.GetOrCompute("Gamepad_Help_TabControl_Left");
		public static readonly MyStringId Gamepad_Help_TabControl_Right = MyStringId.GetOrCompute("Gamepad_Help_TabControl_Right");
		public static readonly MyStringId No = MyStringId.GetOrCompute("No");
		public static readonly MyStringId Yes = MyStringId.GetOrCompute("Yes");
	}
}
