// Stand-in for the game's builder of a seed item in an inventory.
using VRage.Game;

namespace Sandbox.Common.ObjectBuilders
{
	public class MyObjectBuilder_SeedItem : MyObjectBuilder_PhysicalObject
	{
	}
}
