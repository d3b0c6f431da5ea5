// Stand-in for the game's world-start analytics event.
using VRage.Analytics;

namespace Sandbox.Game.World
{
	public class MyWorldStartEvent : MyAnalyticsEvent
	{
		public override string GetEventName()
		{
			return "WorldStart";
		}
	}
}
