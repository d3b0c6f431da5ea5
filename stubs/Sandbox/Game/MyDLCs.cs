// Stand-in for the game's add-on registry: the add-ons that the caller lists, by id.
using System.Collections.Generic;
using VRage.Game.Definitions;

namespace Sandbox.Game
{
	public static class MyDLCs
	{
		public static Dictionary<uint, MyDlcDefinition> DLCs { get; } = new Dictionary<uint, MyDlcDefinition>();
	}
}
