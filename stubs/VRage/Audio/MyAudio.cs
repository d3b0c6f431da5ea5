// Stand-in for the engine's audio: plays nothing.
using VRage.Data.Audio;
using VRage.Utils;

namespace VRage.Audio
{
	public struct MyCueId
	{
		public readonly MyStringHash Hash;

		public MyCueId(MyStringHash hash)
		{
			Hash = hash;
		}
	}

	public class MyAudio
	{
		public static MyAudio Static { get; } = new MyAudio();

		/// <summary>
		/// Ignores every argument, where the engine plays the cue.
		/// </summary>
		public void PlaySound(MyCueId cueId, object source = null, MySoundDimensions type = MySoundDimensions.D2, bool skipIntro = false, bool skipToEnd = false)
		{
		}
	}
}
