// Stand-in for the game's debug screen base: adds its controls one under another; a checkbox writes the member that it is bound to.
using System;
using System.Reflection;
using System.Text;
using Sandbox.Graphics.GUI;
using VRageMath;

namespace Sandbox.Game.Gui
{
	public abstract class MyGuiScreenDebugBase : MyGuiScreenBase
	{
		private const float ROW_HEIGHT = 0.04f;

		protected Vector2 m_currentPosition;
		protected float m_scale = 1f;

		protected MyGuiScreenDebugBase()
			: base(new Vector2(0.5f, 0.5f), null, new Vector2(0.35f, 1f))
		{
		}

		/// <summary>
		/// The hint is only drawn; it adds no control.
		/// </summary>
		protected void AddShareFocusHint()
		{
		}

		protected MyGuiControlLabel AddLabel(string text, Vector4 color, float scale)
		{
			var label = new MyGuiControlLabel(m_currentPosition, null, text, color, scale * m_scale);
			Controls.Add(label);
			m_currentPosition.Y += ROW_HEIGHT * m_scale;
			return label;
		}

		protected MyGuiControlButton AddButton(string text, Action<MyGuiControlButton> onClick)
		{
			var button = new MyGuiControlButton(m_currentPosition, text: new StringBuilder(text), onButtonClick: onClick);
			Controls.Add(button);
			m_currentPosition.Y += ROW_HEIGHT * m_scale;
			return button;
		}

		/// <summary>
		/// Adds a checkbox showing the member's value; checking it writes the member of the
		/// instance (null for a static member).
		/// </summary>
		protected MyGuiControlCheckbox AddCheckBox(string text, object instance, MemberInfo memberInfo)
		{
			MyGuiControlLabel label = AddLabel(text, Color.White, 1f);
			var checkBox = new MyGuiControlCheckbox(label.Position + new Vector2(0.25f, 0f), isChecked: (bool)GetValue(instance, memberInfo));
			checkBox.IsCheckedChanged += sender => SetValue(instance, memberInfo, sender.IsChecked);
			Controls.Add(checkBox);
			return checkBox;
		}

		private static object GetValue(object instance, MemberInfo memberInfo)
		{
			return memberInfo is FieldInfo field ? field.GetValue(instance) : ((PropertyInfo)memberInfo).GetValue(instance);
		}

		private static void SetValue(object instance, MemberInfo memberInfo, object value)
		{
			if (memberInfo is FieldInfo field)
				field.SetValue(instance, value);
			else
				((PropertyInfo)memberInfo).SetValue(instance, value);
		}
	}
}
