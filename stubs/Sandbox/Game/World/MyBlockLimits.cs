// Stand-in for the game's block limits of an identity: the PCU still free, a new identity's being
// the session's total.
namespace Sandbox.Game.World
{
	public class MyBlockLimits
	{
		public int PCU { get; set; } = MySession.Static.TotalPCU;
	}
}
