// Stand-in for the game's gameplay screen: which screen currently takes the place of the gameplay view.
using Sandbox.Graphics.GUI;

namespace Sandbox.Game.Gui
{
	public static class MyGuiScreenGamePlay
	{
		public static MyGuiScreenBase ActiveGameplayScreen { get; set; }
	}
}
