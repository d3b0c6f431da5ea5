// Stand-in for the game's debug screen base: adds its controls one below the other and keeps them; nothing is drawn.
using System;
using Sandbox.Graphics.GUI;
using VRageMath;

namespace Sandbox.Game.Gui
{
	public abstract class MyGuiScreenDebugBase : MyGuiScreenBase
	{
		protected Vector2 m_currentPosition;
		protected float m_scale = 1f;

		protected MyGuiScreenDebugBase()
			: base(new Vector2(0.82f, 0.5f), null, new Vector2(0.35f, 1f))
		{
		}

		protected MyGuiControlLabel AddCaption(string text, Vector4 captionTextColor, Vector2? captionOffset = null, float scale = 1f)
		{
			var caption = new MyGuiControlLabel(m_currentPosition + (captionOffset ?? Vector2.Zero), text);
			Controls.Add(caption);
			return caption;
		}

		protected MyGuiControlButton AddButton(string text, Action<MyGuiControlButton> onClick)
		{
			var button = new MyGuiControlButton(m_currentPosition, text);
			button.ButtonClicked += onClick;
			Controls.Add(button);
			m_currentPosition.Y += 0.04f * m_scale;
			return button;
		}
	}
}
