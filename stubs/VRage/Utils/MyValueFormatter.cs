// Stand-in for the engine's number and time formatter for display.
using System.Globalization;
using System.Text;

namespace VRage.Utils
{
	public static class MyValueFormatter
	{
		public static string GetFormatedFloat(float num, int decimalDigits, string groupSeparator)
		{
			NumberFormatInfo format = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
			format.NumberGroupSeparator = groupSeparator;
			return num.ToString("N" + decimalDigits, format);
		}

		/// <summary>
		/// Appends whole seconds as minutes and seconds, "m:ss".
		/// </summary>
		public static void AppendTimeExactMinSec(int seconds, StringBuilder output)
		{
			output.Append(seconds / 60).Append(':').Append((seconds % 60).ToString("00"));
		}
	}
}
