// Stand-in for the engine's font names.
namespace VRage.Game
{
	public class MyFontEnum
	{
		public const string White = "White";
	}
}
