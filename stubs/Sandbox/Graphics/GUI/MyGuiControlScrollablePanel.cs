// Stand-in for the game's scrolling panel around one control; nothing is drawn.
namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlScrollablePanel : MyGuiControlBase
	{
		public MyGuiControlScrollablePanel(MyGuiControlBase scrolledControl)
		{
			ScrolledControl = scrolledControl;
		}

		public MyGuiControlBase ScrolledControl { get; }

		public bool ScrollbarVEnabled { get; set; }
	}
}
