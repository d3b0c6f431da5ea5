// Stand-in for the game's multiplayer state: single player, so this instance is the server, not dedicated, and the
// local client's id is the one the local player has.
namespace Sandbox.Game.Multiplayer
{
	public static class Sync
	{
		public static bool IsServer => true;

		public static bool IsDedicated => false;

		public static ulong MyId => 1;
	}
}
