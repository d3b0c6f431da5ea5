// Stand-in for the game's group of controls that the gamepad moves between.
using System.Collections.Generic;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlElementGroup
	{
		private readonly List<MyGuiControlBase> m_controls = new List<MyGuiControlBase>();

		public void Add(MyGuiControlBase control)
		{
			m_controls.Add(control);
		}
	}
}
