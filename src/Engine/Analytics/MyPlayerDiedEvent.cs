/*
 * Analytics event named "PlayerDied" that carries a cause-of-death string and a required
 * world-start event, both set through the constructor.
 */
using Sandbox.Game.World;
using VRage.Analytics;

namespace Sandbox.Engine.Analytics
{
    public class MyPlayerDiedEvent : MyAnalyticsEvent
    {
        [RequiredAttribute]
        public MyWorldStartEvent WorldStartProperties { get; set; }
        public MyPlayerDiedEvent(string cause_of_death, MyWorldStartEvent worldStartProperties)
        {
            this.cause_of_death = cause_of_death;
            this.WorldStartProperties = worldStartProperties;
        }

        public override string GetEventName()
        {
            return "PlayerDied";
        }

        public string cause_of_death
        {
            get;
            set;
        }
    }
}
