// Stand-in for the engine's base of entity object builders: id, name and position.
using VRage;

namespace VRage.ObjectBuilders
{
	public class MyObjectBuilder_EntityBase : MyObjectBuilder_Base
	{
		public long EntityId;
		public string Name;
		public MyPositionAndOrientation? PositionAndOrientation;
	}
}
