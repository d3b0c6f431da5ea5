// Stand-in for the game's economy session component: when the economy last ticked, in game milliseconds; a forced tick
// happens now.
using Sandbox.Game.World;

namespace Sandbox.Game.SessionComponents
{
	public class MySessionComponentEconomy
	{
		public double LastEconomyTick { get; set; }

		public void ForceEconomyTick()
		{
			LastEconomyTick = MySession.Static.ElapsedGameTime.TotalMilliseconds;
		}
	}
}
