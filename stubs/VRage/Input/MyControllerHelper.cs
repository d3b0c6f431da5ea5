// Stand-in for the engine's controller helper: a control of a context is on while the input
// stand-in holds it pressed.
using VRage.Utils;

namespace VRage.Input
{
	public static class MyControllerHelper
	{
		public static readonly MyStringId CX_GUI = MyStringId.GetOrCompute("GUI");

		public static bool IsControl(MyStringId context, MyStringId stringId)
		{
			return MyInput.Static.PressedControls.Contains(stringId);
		}
	}
}
