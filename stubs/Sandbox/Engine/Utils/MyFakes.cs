// Stand-in for the game's feature switches, as a desktop build has them.
namespace Sandbox.Engine.Utils
{
	public static class MyFakes
	{
		public static bool ENABLE_JOYSTICK_SETTINGS = true;
		public static bool ENFORCE_CONTROLLER = false;
		public static bool ENABLE_PROGRAMMABLE_BLOCK = true;
		public static bool ENABLE_ASTEROID_FIELDS = true;
	}
}
