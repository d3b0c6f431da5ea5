// Stand-in for the engine's GUI sounds: plays nothing.
namespace VRage.Audio
{
	public static class MyGuiAudio
	{
		public static void PlaySound(MyGuiSounds sound)
		{
		}
	}

	public enum MyGuiSounds
	{
		HudSprint
	}
}
