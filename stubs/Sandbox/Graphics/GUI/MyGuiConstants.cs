// Stand-in for the game's GUI constants: the colours and sizes that the screens lay out with.
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public static class MyGuiConstants
	{
		public static readonly Vector4 SCREEN_BACKGROUND_COLOR = new Vector4(1f, 1f, 1f, 1f);
		public static readonly Vector4 ACTIVE_BACKGROUND_COLOR = new Vector4(1f, 1f, 1f, 1f);
		public static readonly Vector2 OK_BUTTON_SIZE = new Vector2(0.2f, 0.05f);
	}
}
