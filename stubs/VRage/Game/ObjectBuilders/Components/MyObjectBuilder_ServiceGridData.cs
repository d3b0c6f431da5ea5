// Stand-in for the engine's builder of a grid offered to a station service.
namespace VRage.Game.ObjectBuilders.Components
{
	public class MyObjectBuilder_ServiceGridData
	{
		public long GridEntityId;
		public string GridName;
		public string Owner;
		public long OwnerIdentityId;
		public bool IsLargeGrid;
	}
}
