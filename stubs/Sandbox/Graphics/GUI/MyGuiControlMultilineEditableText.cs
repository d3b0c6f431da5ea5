// Stand-in for the game's multiline text box: keeps its text and border settings; nothing is drawn.
using System.Text;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	/// <summary>
	/// Font and text scale are dropped; padding sets sides in horizontal and vertical pairs.
	/// </summary>
	public class MyGuiControlMultilineEditableText : MyGuiControlBase
	{
		public MyGuiControlMultilineEditableText(Vector2? position = null, Vector2? size = null, Vector4? backgroundColor = null, string font = null, float textScale = 0.8f)
			: base(position, size, backgroundColor)
		{
		}

		public StringBuilder Text { get; set; } = new StringBuilder();

		public MyGuiBorderThickness TextPadding { get; set; }

		public bool BorderEnabled { get; set; }

		public int BorderSize { get; set; }

		public bool BorderHighlightEnabled { get; set; }

		public Vector4 BorderColor { get; set; }
	}

	public struct MyGuiBorderThickness
	{
		public float Left, Right, Top, Bottom;

		public MyGuiBorderThickness(float horizontal, float vertical)
		{
			Left = Right = horizontal;
			Top = Bottom = vertical;
		}
	}
}
