// Stand-in for the GUI sounds: audio plays nothing.
namespace Sandbox.Graphics.GUI
{
	public static class MyGuiSoundManager
	{
		public static void PlaySound(GuiSounds sound)
		{
		}
	}

	public enum GuiSounds
	{
		MouseClick
	}
}
