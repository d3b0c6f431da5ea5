// Stand-in for the game's sound pair: a sound's cue id by its name.
using VRage.Audio;
using VRage.Utils;

namespace Sandbox.Game.Entities
{
	public class MySoundPair
	{
		public static MyCueId GetCueId(string cueName)
		{
			return new MyCueId(MyStringHash.GetOrCompute(cueName));
		}
	}
}
