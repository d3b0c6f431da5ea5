// Stand-in for the game's control collection of a screen or a parent control.
using System.Collections.ObjectModel;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControls : Collection<MyGuiControlBase>
	{
		/// <summary>
		/// Adds the control at the index; a negative index adds it last.
		/// </summary>
		public void Add(MyGuiControlBase control, int index)
		{
			if (index < 0)
				Add(control);
			else
				Insert(index, control);
		}
	}
}
