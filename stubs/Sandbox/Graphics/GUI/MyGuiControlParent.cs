// Stand-in for the game's control that holds other controls; nothing is drawn.
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlParent : MyGuiControlBase
	{
		public MyGuiControlParent(Vector2? position = null, Vector2? size = null)
			: base(position, size)
		{
		}

		public MyGuiControls Controls { get; } = new MyGuiControls();

		public bool UseRealSizeForDrawScissors { get; set; }
	}
}
