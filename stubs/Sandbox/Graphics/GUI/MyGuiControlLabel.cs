// Stand-in for the game's text label: keeps its text; nothing is drawn.
using System;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlLabel : MyGuiControlBase
	{
		private readonly float m_textScale;
		private readonly float m_maxWidth;

		public MyGuiControlLabel(Vector2? position = null, Vector2? size = null, string text = null, Vector4? colorMask = null, float textScale = 0.8f, string font = "Blue", MyGuiDrawAlignEnum originAlign = MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER, bool isAutoEllipsisEnabled = false, float maxWidth = float.PositiveInfinity, bool isAutoScaleEnabled = false, float minScale = 1f)
			: base(position, size, colorMask)
		{
			Text = text;
			OriginAlign = originAlign;
			m_textScale = textScale;
			m_maxWidth = maxWidth;
		}

		public string Text { get; set; }

		public MyGuiDrawAlignEnum DrawAlign { get; set; }

		/// <summary>
		/// The size that the text takes at its scale, no wider than the maximum width.
		/// </summary>
		public void RecalculateSize()
		{
			Size = new Vector2(Math.Min(m_maxWidth, (Text ?? string.Empty).Length * 0.01f * m_textScale), 0.03f * m_textScale);
		}
	}
}
