// Stand-in for the engine's text table: no table ships, so an id's text is its name.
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
