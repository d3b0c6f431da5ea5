// Stand-in for the game's screen manager calls: adds a screen and rebuilds the open ones.
using System.Linq;

namespace Sandbox.Graphics.GUI
{
	public static class MyScreenManager
	{
		public static void AddScreen(MyGuiScreenBase screen)
		{
			MyGuiSandbox.AddScreen(screen);
		}

		/// <summary>
		/// Every open screen builds its controls again.
		/// </summary>
		public static void RecreateControls()
		{
			foreach (MyGuiScreenBase screen in MyGuiSandbox.Screens.ToArray())
				screen.RecreateControls(false);
		}
	}
}
