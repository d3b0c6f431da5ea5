// Stand-in for the game's platform settings, as a desktop build has them.
namespace Sandbox.Game
{
	public static class MyPlatformGameSettings
	{
		public static bool SHOW_CONTROLLER_SELECTION = true;
		public static bool ENABLE_JOYSTICK_SCHEME = true;
		public static bool CONSOLE_COMPATIBLE = false;
		public static bool LIMIT_VIEW_DISTANCE = false;
		public static uint LIMIT_MAX_FLOATING_OBJECTS = 56;
		public static int? OFFLINE_TOTAL_PCU_MAX = null;
		public static int? LOBBY_TOTAL_PCU_MAX = null;
		public static int GLOBAL_ENCOUTER_CAP_MAX = 10;
		public static int GLOBAL_ENCOUTER_CAP_DEFAULT = 2;
	}
}
