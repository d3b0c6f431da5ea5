// Stand-in for the engine's render component: nothing is drawn, so the one render object id is the unassigned one.
namespace VRage.Game.Components
{
	public class MyRenderComponentBase : MyEntityComponentBase
	{
		public uint[] RenderObjectIDs { get; } = { uint.MaxValue };

		public uint GetRenderObjectID()
		{
			return RenderObjectIDs[0];
		}
	}
}
