// Stand-in for the game's checkbox: keeps its state and raises IsCheckedChanged when it changes; nothing is drawn.
using System;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlCheckbox : MyGuiControlBase
	{
		private bool m_isChecked;

		public event Action<MyGuiControlCheckbox> IsCheckedChanged;

		public MyGuiControlCheckbox(Vector2? position = null, Vector4? color = null, string toolTip = null, bool isChecked = false)
			: base(position, null, color, toolTip)
		{
			m_isChecked = isChecked;
		}

		public bool IsChecked
		{
			get { return m_isChecked; }
			set
			{
				if (m_isChecked == value)
					return;
				m_isChecked = value;
				IsCheckedChanged?.Invoke(this);
			}
		}
	}
}
