// Stand-in for the engine's GUI control ids.
using VRage.Utils;

namespace VRage.Input
{
	public static class MyControlsGUI
	{
		public static readonly MyStringId SCROLL_LEFT = MyStringId.GetOrCompute("SCROLL_LEFT");
		public static readonly MyStringId SCROLL_RIGHT = MyStringId.GetOrCompute("SCROLL_RIGHT");
	}
}
