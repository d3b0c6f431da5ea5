// Stand-in for the engine's world-settings enums and font names.
namespace VRage.Game
{
	public enum MyGameModeEnum
	{
		Creative,
		Survival
	}

	public enum MyOnlineModeEnum
	{
		OFFLINE,
		PUBLIC,
		FRIENDS,
		PRIVATE
	}

	public enum MyEnvironmentHostilityEnum
	{
		SAFE,
		NORMAL,
		CATACLYSM,
		CATACLYSM_UNREAL
	}

	public enum MyBlockLimitsEnabledEnum
	{
		NONE,
		GLOBALLY,
		PER_FACTION,
		PER_PLAYER
	}

	public static class MyFontEnum
	{
		public const string White = "White";
	}
}
