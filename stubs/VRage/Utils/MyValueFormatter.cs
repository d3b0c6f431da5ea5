// Stand-in for the engine's value formatter: a time in its best unit.
using System.Globalization;
using System.Text;

namespace VRage.Utils
{
	public static class MyValueFormatter
	{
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
	}
}
