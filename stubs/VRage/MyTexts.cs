// Stand-in for the engine's localized texts: no text table ships, so a text is its id's name.
using VRage.Utils;

namespace VRage
{
	public static class MyTexts
	{
		public static string GetString(MyStringId id)
		{
			return id.String;
		}

		public static string GetString(string keyString)
		{
			return keyString;
		}
	}
}
