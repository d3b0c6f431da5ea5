// Stand-in for the game's checkbox: keeps its state and raises its change; nothing is drawn.
using System;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlCheckbox : MyGuiControlBase
	{
		private bool m_isChecked;

		public Action<MyGuiControlCheckbox> IsCheckedChanged;

		public MyGuiControlCheckbox(Vector2? position = null, Vector4? colorMask = null, string toolTip = null, bool isChecked = false, MyGuiControlCheckboxStyleEnum visualStyle = MyGuiControlCheckboxStyleEnum.Default, MyGuiDrawAlignEnum originAlign = MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER)
			: base(position, new Vector2(0.03f, 0.04f), colorMask, toolTip)
		{
			m_isChecked = isChecked;
			OriginAlign = originAlign;
			SetToolTip(toolTip);
		}

		/// <summary>
		/// A change raises IsCheckedChanged; setting the state it already has raises nothing.
		/// </summary>
		public bool IsChecked
		{
			get => m_isChecked;
			set
			{
				if (m_isChecked == value)
					return;
				m_isChecked = value;
				IsCheckedChanged?.Invoke(this);
			}
		}
	}

	public enum MyGuiControlCheckboxStyleEnum
	{
		Default
	}
}
