// Stand-in for the game's button: keeps its text; a press raises its click event.
using System;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlButton : MyGuiControlBase
	{
		public MyGuiControlButton(Vector2? position = null, string text = null)
			: base(position)
		{
			Text = text;
		}

		public string Text { get; set; }

		public event Action<MyGuiControlButton> ButtonClicked;

		public void PressButton()
		{
			if (Enabled)
				ButtonClicked?.Invoke(this);
		}
	}
}
