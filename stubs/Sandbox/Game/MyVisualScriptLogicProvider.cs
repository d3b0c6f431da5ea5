// Stand-in for the game's scripting helpers that the screens use on their controls.
using Sandbox.Graphics.GUI;

namespace Sandbox.Game
{
	public static class MyVisualScriptLogicProvider
	{
		public static void SetTooltip(MyGuiControlBase control, string text)
		{
			control.SetToolTip(text);
		}

		/// <summary>
		/// The control can be used only in experimental mode.
		/// </summary>
		public static void SetEnabledByExperimental(MyGuiControlBase control)
		{
			control.Enabled = MySandboxGame.Config.ExperimentalMode;
		}

		/// <summary>
		/// The setting can be turned off only in experimental mode, so the control is locked outside it.
		/// </summary>
		public static void SetDisabledByExperimental(MyGuiControlBase control)
		{
			control.Enabled = MySandboxGame.Config.ExperimentalMode;
		}
	}
}
