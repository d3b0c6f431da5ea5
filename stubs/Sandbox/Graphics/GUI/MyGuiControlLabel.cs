// Stand-in for the game's text label: keeps its text; nothing is drawn.
using VRage.Utils;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlLabel : MyGuiControlBase
	{
		public MyGuiControlLabel(Vector2? position = null, Vector2? size = null, string text = null, Vector4? colorMask = null, float textScale = 0.8f, string font = null, MyGuiDrawAlignEnum originAlign = MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER)
			: base(position, size, colorMask)
		{
			Text = text;
		}

		public string Text { get; set; }
	}
}
