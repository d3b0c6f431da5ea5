// Stand-in for the engine's value formatter.
using System.Text;

namespace VRage.Utils
{
	public static class MyValueFormatter
	{
		/// <summary>
		/// Appends whole seconds as minutes and seconds, "m:ss".
		/// </summary>
		public static void AppendTimeExactMinSec(int seconds, StringBuilder output)
		{
			output.Append(seconds / 60).Append(':').Append((seconds % 60).ToString("00"));
		}
	}
}
