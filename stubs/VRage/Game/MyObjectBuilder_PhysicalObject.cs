// Stand-in for the engine's builder of an item that can lie in an inventory.
using VRage.ObjectBuilders;

namespace VRage.Game
{
	public class MyObjectBuilder_PhysicalObject : MyObjectBuilder_Base
	{
	}

	public class MyObjectBuilder_ConsumableItem : MyObjectBuilder_PhysicalObject
	{
	}
}
