// Stand-in for the engine's gamepad bindings: no binding table ships, so a control's code is its name.
using VRage.Utils;

namespace VRage.Input
{
	public static class MyControllerHelper
	{
		public static string GetCodeForControl(MyStringId context, MyStringId control)
		{
			return control.ToString();
		}
	}
}
