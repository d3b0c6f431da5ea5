// Stand-in for the game's button: keeps its text; a click raises ButtonClicked; nothing is drawn.
using System;
using System.Text;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlButton : MyGuiControlBase
	{
		public static bool DEBUG_SHOW_NAME;

		public event Action<MyGuiControlButton> ButtonClicked;

		public MyGuiControlButton(Vector2? position = null, MyGuiControlButtonStyleEnum visualStyle = MyGuiControlButtonStyleEnum.Default, Vector2? size = null, Vector4? colorMask = null, MyGuiDrawAlignEnum originAlign = MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER, string toolTip = null, StringBuilder text = null, float textScale = 0.8f, MyGuiDrawAlignEnum textAlignment = MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER, Action<MyGuiControlButton> onButtonClick = null)
			: base(position, size, colorMask, toolTip)
		{
			Text = text?.ToString();
			if (onButtonClick != null)
				ButtonClicked += onButtonClick;
		}

		public string Text { get; set; }

		/// <summary>
		/// A click: raises ButtonClicked.
		/// </summary>
		public void PressButton()
		{
			ButtonClicked?.Invoke(this);
		}
	}

	public enum MyGuiControlButtonStyleEnum
	{
		Default
	}
}
