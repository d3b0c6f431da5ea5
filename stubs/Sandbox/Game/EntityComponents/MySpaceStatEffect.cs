// Stand-in for the game's character stat effects: the share of health that healing restores.
namespace Sandbox.Game.EntityComponents
{
	public class MySpaceStatEffect
	{
		public static readonly float MAX_REGEN_HEALTH_RATIO = 0.7f;
	}
}
