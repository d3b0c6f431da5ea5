// Stand-in for the engine's number formatter for display.
using System.Globalization;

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
	}
}
