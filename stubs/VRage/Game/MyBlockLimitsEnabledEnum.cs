// Stand-in for the engine's block-limit modes.
namespace VRage.Game
{
	public enum MyBlockLimitsEnabledEnum : byte
	{
		NONE,
		GLOBALLY,
		PER_FACTION,
		PER_PLAYER
	}
}
