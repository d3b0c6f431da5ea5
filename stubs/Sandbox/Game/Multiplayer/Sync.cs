// Stand-in for the game's sync helpers: this machine's client id.
namespace Sandbox.Game.Multiplayer
{
	public static class Sync
	{
		public const ulong MyId = 1;
	}
}
