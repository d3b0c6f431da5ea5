// Stand-in for the game's GUI constants: the colours and sizes that the screens lay out with.
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	/// <summary>
	/// Fixed layout sizes and colours; both background colours are all ones.
	/// </summary>
	public static class MyGuiConstants
	{
		public static readonly Vector4 SCREEN_BACKGROUND_COLOR = new Vector4(1f, 1f, 1f, 1f);
		public static readonly Vector4 ACTIVE_BACKGROUND_COLOR = new Vector4(1f, 1f, 1f, 1f);
		public static readonly Vector2 OK_BUTTON_SIZE = new Vector2(0.2f, 0.05f);
		public static readonly Vector2 GUI_OPTIMAL_SIZE = new Vector2(1600f, 1200f);
		public const float SCREEN_CAPTION_DELTA_Y = 0.05f;
		public static readonly Vector2 MESSAGE_BOX_BUTTON_SIZE_SMALL = new Vector2(0.04f, 0.04f);
		public static readonly Vector2 CONTROLS_DELTA = new Vector2(0f, 0.0525f);
		public static readonly Vector2 GENERIC_BUTTON_SPACING = new Vector2(0.002f, 0.002f);
		public static readonly Vector2 WORLD_SETTINGS_BUTTON_SIZE = new Vector2(0.09f, 0.04f);
	}
}
