// Stand-in for the game's control collection of a screen or a parent control.
using System.Collections.ObjectModel;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControls : Collection<MyGuiControlBase>
	{
		public void AddWeak(MyGuiControlBase control)
		{
			Add(control);
		}
	}
}
