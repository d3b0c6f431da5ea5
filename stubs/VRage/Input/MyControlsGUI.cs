// Stand-in for the engine's GUI control ids of the gamepad.
using VRage.Utils;

namespace VRage.Input
{
	public static class MyControlsGUI
	{
		public static readonly MyStringId BUTTON_X = MyStringId.GetOrCompute("BUTTON_X");
	}
}
