// Stand-in for the engine's localized text table: no table ships, so an id's text is its own name.
using System.Text;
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

		public static StringBuilder Get(MyStringId id)
		{
			return new StringBuilder(GetString(id));
		}

		public static StringBuilder AppendFormat(StringBuilder stringBuilder, MyStringId textEnum, object arg0)
		{
			return stringBuilder.AppendFormat(GetString(textEnum), arg0);
		}
	}
}
