// Stand-in for the game's control ids of the GUI context.
using VRage.Utils;

namespace Sandbox.Game
{
	public static class MyControlsGUI
	{
		public static readonly MyStringId BUTTON_X = MyStringId.GetOrCompute("BUTTON_X");
		public static readonly MyStringId BUTTON_Y = MyStringId.GetOrCompute("BUTTON_Y");
		public static readonly MyStringId CANCEL = MyStringId.GetOrCompute("CANCEL");
	}
}
