// Stand-in for the game's application: its user config and its clock.
using Sandbox.Engine.Utils;
using Sandbox.Game.World;

namespace Sandbox
{
	public class MySandboxGame
	{
		public static MyConfig Config;

		/// <summary>
		/// Milliseconds since the session started; the clock moves with the session's frames.
		/// </summary>
		public static int TotalTimeInMilliseconds => (int)(MySession.Static?.ElapsedGameTime.TotalMilliseconds ?? 0);
	}
}
