// Stand-in for the game's grid item (a toolbar slot): keeps its texts by alignment; nothing is drawn.
using System.Collections.Generic;
using VRage.Utils;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiGridItem
	{
		public readonly Dictionary<MyGuiDrawAlignEnum, string> TextsByAlign = new Dictionary<MyGuiDrawAlignEnum, string>();

		public void AddText(string text, MyGuiDrawAlignEnum textAlign)
		{
			TextsByAlign[textAlign] = text;
		}

		public void ClearText(MyGuiDrawAlignEnum textAlign)
		{
			TextsByAlign.Remove(textAlign);
		}
	}
}
