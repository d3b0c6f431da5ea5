// Stand-in for the engine's add-on definition: the members that the badge list reads.
using System.Collections.Generic;
using VRage.Utils;

namespace VRage.Game.Definitions
{
	public class MyDlcDefinition
	{
		public uint AppId;
		public bool CanBuy;
		public List<string> ServiceFilter;
		public string Badge;
		public MyStringId DisplayName;
	}
}
