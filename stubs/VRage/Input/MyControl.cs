// Stand-in for the engine's control text helper.
using System.Text;

namespace VRage.Input
{
	public class MyControl
	{
		/// <summary>
		/// A control with no input has no text: the given text for an unknown control is shown.
		/// </summary>
		public static void AppendUnknownTextIfNeeded(ref StringBuilder text, string unknownText)
		{
			if (text.Length == 0)
				text.Append(unknownText);
		}
	}
}
