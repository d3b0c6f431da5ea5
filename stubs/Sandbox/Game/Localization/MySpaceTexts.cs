// Stand-in for the game's text ids: each id is its own name.
using VRage.Utils;

namespace Sandbox.Game.Localization
{
	public static class MySpaceTexts
	{
		public static readonly MyStringId BuffScreen_Caption = MyStringId.GetOrCompute("BuffScreen_Caption");
		public static readonly MyStringId BuffScreen_NoActiveBuffs = MyStringId.GetOrCompute("BuffScreen_NoActiveBuffs");
		public static readonly MyStringId DetailScreen_Button_Close = MyStringId.GetOrCompute("DetailScreen_Button_Close");
		public static readonly MyStringId Gamepad_Help_Back = MyStringId.GetOrCompute("Gamepad_Help_Back");
	}
}
