// Stand-in for the game's label: keeps its text.
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlLabel : MyGuiControlBase
	{
		public MyGuiControlLabel(Vector2? position = null, string text = null)
			: base(position)
		{
			Text = text;
		}

		public string Text { get; set; }
	}
}
