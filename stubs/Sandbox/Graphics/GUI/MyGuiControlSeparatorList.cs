// Stand-in for the game's separator lines: keeps where each line goes; nothing is drawn.
using System.Collections.Generic;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlSeparatorList : MyGuiControlBase
	{
		private readonly List<(Vector2 Start, float Size, float Width)> m_separators = new List<(Vector2 Start, float Size, float Width)>();

		public void AddHorizontal(Vector2 start, float size, float width = 0f)
		{
			m_separators.Add((start, size, width));
		}
	}
}
