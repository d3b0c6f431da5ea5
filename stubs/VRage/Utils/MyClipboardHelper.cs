// Stand-in for the system clipboard: keeps the text last copied.
namespace VRage.Utils
{
	public static class MyClipboardHelper
	{
		public static string Text { get; private set; }

		public static void SetClipboard(string text)
		{
			Text = text;
		}
	}
}
