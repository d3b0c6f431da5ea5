// Stand-in for the game's item object builders: what an inventory holds of a seed or of a consumable.
using VRage.Game;

namespace Sandbox.Common.ObjectBuilders
{
	public class MyObjectBuilder_SeedItem : MyObjectBuilder_PhysicalObject { }
}
