// Stand-in for the game's separator lines control: keeps the lines it is given; nothing is drawn.
using System.Collections.Generic;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlSeparatorList : MyGuiControlBase
	{
		private readonly List<KeyValuePair<Vector2, float>> m_horizontals = new List<KeyValuePair<Vector2, float>>();

		public void AddHorizontal(Vector2 start, float size)
		{
			m_horizontals.Add(new KeyValuePair<Vector2, float>(start, size));
		}
	}
}
