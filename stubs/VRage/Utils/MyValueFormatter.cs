// Stand-in for the engine's value formatter: numbers, times and distances written as the screens show them.
using System.Globalization;
using System.Text;

namespace VRage.Utils
{
	public static class MyValueFormatter
	{
		public static string GetFormatedFloat(float value, int decimalDigits, string groupSeparator)
		{
			NumberFormatInfo format = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
			format.NumberGroupSeparator = groupSeparator;
			return value.ToString("N" + decimalDigits, format);
		}

		/// <summary>
		/// Appends whole seconds as minutes and seconds, "m:ss".
		/// </summary>
		public static void AppendTimeExactMinSec(int seconds, StringBuilder output)
		{
			output.Append(seconds / 60).Append(':').Append((seconds % 60).ToString("00"));
		}

		/// <summary>
		/// Appends the time given in seconds in the largest unit that keeps it at least 1: days,
		/// hours, minutes or seconds.
		/// </summary>
		public static void AppendTimeInBestUnit(float seconds, StringBuilder output)
		{
			if (seconds >= 86400f)
				output.Append((seconds / 86400f).ToString("0.##", CultureInfo.InvariantCulture)).Append(" days");
			else if (seconds >= 3600f)
				output.Append((seconds / 3600f).ToString("0.##", CultureInfo.InvariantCulture)).Append(" h");
			else if (seconds >= 60f)
				output.Append((seconds / 60f).ToString("0.##", CultureInfo.InvariantCulture)).Append(" min");
			else
				output.Append(seconds.ToString("0.##", CultureInfo.InvariantCulture)).Append(" s");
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
