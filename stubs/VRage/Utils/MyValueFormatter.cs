// Stand-in for the engine's value formatter: times and distances written as the screens show them.
using System.Globalization;
using System.Text;

namespace VRage.Utils
{
	public static class MyValueFormatter
	{
		public static void AppendTimeExactMinSec(int seconds, StringBuilder output)
		{
			output.Append(seconds / 60).Append(':').Append((seconds % 60).ToString("00"));
		}

		public static void AppendDistanceInBestUnit(float distanceInMeters, StringBuilder output)
		{
			if (distanceInMeters < 1000f)
				output.Append(distanceInMeters.ToString("0", CultureInfo.InvariantCulture)).Append(" m");
			else
				output.Append((distanceInMeters / 1000f).ToString("0.#", CultureInfo.InvariantCulture)).Append(" km");
		}
	}
}
