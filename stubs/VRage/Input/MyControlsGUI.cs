// Stand-in for the engine's GUI control ids of the gamepad.
using VRage.Utils;

namespace VRage.Input
{
	public static class MyControlsGUI
	{
		public static readonly MyStringId BUTTON_X = MyStringId.GetOrCompute("BUTTON_X");
		public static readonly MyStringId BUTTON_Y = MyStringId.GetOrCompute("BUTTON_Y");
		public static readonly MyStringId CANCEL = MyStringId.GetOrCompute("CANCEL");
		public static readonly MyStringId SCROLL_LEFT = MyStringId.GetOrCompute("SCROLL_LEFT");
		public static readonly MyStringId SCROLL_RIGHT = MyStringId.GetOrCompute("SCROLL_RIGHT");
	}
}
