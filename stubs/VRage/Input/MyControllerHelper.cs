// Stand-in for the engine's gamepad control contexts: a control counts as pressed while the caller holds it; no
// binding table ships, so a control's code is its name.
using System.Collections.Generic;
using VRage.Utils;

namespace VRage.Input
{
	public static class MyControllerHelper
	{
		public static readonly MyStringId CX_GUI = MyStringId.GetOrCompute("CX_GUI");

		private static readonly HashSet<(MyStringId, MyStringId)> m_pressedControls = new HashSet<(MyStringId, MyStringId)>();

		public static bool IsControl(MyStringId context, MyStringId stringId)
		{
			return m_pressedControls.Contains((context, stringId));
		}

		public static void SetControlPressed(MyStringId context, MyStringId stringId, bool pressed)
		{
			if (pressed)
				m_pressedControls.Add((context, stringId));
			else
				m_pressedControls.Remove((context, stringId));
		}

		public static string GetCodeForControl(MyStringId context, MyStringId control)
		{
			return control.ToString();
		}
	}
}
