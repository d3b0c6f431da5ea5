// Stand-in for the game's gameplay screen: which screen is the active gameplay screen.
using Sandbox.Graphics.GUI;

namespace Sandbox.Game.Gui
{
	public class MyGuiScreenGamePlay
	{
		public static MyGuiScreenBase ActiveGameplayScreen { get; set; }
	}
}
