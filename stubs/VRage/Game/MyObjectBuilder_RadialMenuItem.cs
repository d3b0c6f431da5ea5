// Stand-in for the engine's builders of radial-menu items: what the menu's data gives each item.
using VRage.ObjectBuilders;

namespace VRage.Game
{
	public class MyObjectBuilder_RadialMenuItem : MyObjectBuilder_Base
	{
		public string Label;
	}

	public class MyObjectBuilder_RadialMenuItemSeed : MyObjectBuilder_RadialMenuItem
	{
		public SerializableDefinitionId Seed;
	}
}
