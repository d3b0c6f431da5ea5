// Stand-in for the engine's text table: no table ships, so the text of an id is its name.
using System.Text;
using VRage.Utils;

namespace VRage
{
	public static class MyTexts
	{
		public static StringBuilder Get(MyStringId id)
		{
			return new StringBuilder(id.String);
		}

		public static string GetString(MyStringId id)
		{
			return id.String;
		}
	}
}
