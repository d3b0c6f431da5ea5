// Stand-in for the game's base control: keeps its values; nothing is drawn.
using VRageMath;
using System;
using VRage;
using VRage.Utils;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlBase
	{
		public static bool DEBUG_CONTROL_BORDERS;

		public MyGuiControlBase(Vector2? position = null, Vector2? size = null, Vector4? colorMask = null, string toolTip = null)
		{
			Position = position ?? Vector2.Zero;
			Size = size ?? Vector2.Zero;
		}

		public string Name { get; set; }

		public Vector2 Position { get; set; }

		public Vector2 Size { get; set; }

		public bool Visible { get; set; } = true;

		public bool Enabled { get; set; } = true;

		public object UserData { get; set; }

		public MyGuiDrawAlignEnum OriginAlign { get; set; }

		public float PositionX
		{
			get => Position.X;
			set => Position = new Vector2(value, Position.Y);
		}

		public float PositionY
		{
			get => Position.Y;
			set => Position = new Vector2(Position.X, value);
		}

		public string ToolTip { get; private set; }

		public MyStringId GamepadHelpTextId { get; set; }

		/// <summary>
		/// No mouse moves over a control here, so this is never raised.
		/// </summary>
		public event Action<MyGuiControlBase, bool> MouseOverChanged { add { } remove { } }

		public event Action<MyGuiControlBase, bool> FocusChanged;

		public void SetToolTip(string toolTip)
		{
			ToolTip = toolTip;
		}

		public void SetToolTip(MyStringId toolTip)
		{
			SetToolTip(MyTexts.GetString(toolTip));
		}

		/// <summary>
		/// The screen tells the control that it got or lost the focus.
		/// </summary>
		internal void OnFocusChanged(bool focused)
		{
			FocusChanged?.Invoke(this, focused);
		}
	}
}
