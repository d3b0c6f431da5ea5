// Stand-in for the game's button: keeps its text; a click raises ButtonClicked, a secondary click runs its action;
// nothing is drawn.
using System;
using System.Text;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	/// <summary>
	/// Without a given size, the button takes its style's size: 0.04 by 0.04 for SquareSmall, else
	/// 0.19 by 0.05. Clicks come only from code, through PressButton and PressSecondaryButton, and
	/// a disabled button ignores both.
	/// </summary>
	public class MyGuiControlButton : MyGuiControlBase
	{
		public static bool DEBUG_SHOW_NAME;

		private readonly Action<MyGuiControlButton> m_onSecondaryButtonClick;

		public event Action<MyGuiControlButton> ButtonClicked;

		public MyGuiControlButton(Vector2? position = null, MyGuiControlButtonStyleEnum buttonStyle = MyGuiControlButtonStyleEnum.Default, Vector2? size = null, Vector4? colorMask = null, MyGuiDrawAlignEnum originAlign = MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER, string toolTip = null, StringBuilder text = null, float textScale = 0.8f, MyGuiDrawAlignEnum textAlignment = MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER, MyGuiControlHighlightType highlightType = MyGuiControlHighlightType.WHEN_ACTIVE, Action<MyGuiControlButton> onButtonClick = null, Action<MyGuiControlButton> onSecondaryButtonClick = null)
			: base(position, size ?? GetVisualStyle(buttonStyle).NormalTexture.MinSizeGui, colorMask, toolTip)
		{
			OriginAlign = originAlign;
			Text = text?.ToString();
			TextScale = textScale;
			SetToolTip(toolTip);
			if (onButtonClick != null)
				ButtonClicked += onButtonClick;
			m_onSecondaryButtonClick = onSecondaryButtonClick;
		}

		public string Text { get; set; }

		public float TextScale { get; set; }

		public bool IsAutoScaleEnabled { get; set; }

		/// <summary>
		/// A person's click: an enabled button raises ButtonClicked.
		/// </summary>
		public void PressButton()
		{
			if (Enabled)
				ButtonClicked?.Invoke(this);
		}

		/// <summary>
		/// A person's secondary click: an enabled button runs its secondary action.
		/// </summary>
		public void PressSecondaryButton()
		{
			if (Enabled)
				m_onSecondaryButtonClick?.Invoke(this);
		}

		public static StyleDefinition GetVisualStyle(MyGuiControlButtonStyleEnum style)
		{
			Vector2 size = style == MyGuiControlButtonStyleEnum.SquareSmall ? new Vector2(0.04f, 0.04f) : new Vector2(0.19f, 0.05f);
			return new StyleDefinition { NormalTexture = new MyGuiCompositeTexture { MinSizeGui = size } };
		}

		public class StyleDefinition
		{
			public MyGuiCompositeTexture NormalTexture;
		}
	}

	public class MyGuiCompositeTexture
	{
		public Vector2 MinSizeGui;
	}

	public enum MyGuiControlButtonStyleEnum
	{
		Default,
		SquareSmall,
		ControlSetting
	}

	public enum MyGuiControlHighlightType
	{
		NEVER,
		WHEN_ACTIVE
	}
}
