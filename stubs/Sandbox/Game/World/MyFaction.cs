// Stand-in for the game's faction: its tag, name, type and the stations it holds.
using System.Collections.Generic;

namespace Sandbox.Game.World
{
	public class MyFaction
	{
		public string Tag { get; set; }

		public string Name { get; set; }

		public MyFactionTypes FactionType { get; set; }

		public string FactionTypeString => FactionType.ToString();

		public List<MyFactionStation> Stations { get; } = new List<MyFactionStation>();
	}

	public enum MyFactionTypes
	{
		None,
		PlayerMade,
		Miner,
		Trader,
		Builder
	}
}
