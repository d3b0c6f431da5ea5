// Stand-in for the engine's entity: id, name, place in the world and components.
using VRage.Game.Components;
using VRageMath;

namespace VRage.Game.Entity
{
	public class MyEntity
	{
		private static long m_lastEntityId;

		public long EntityId { get; } = ++m_lastEntityId;

		public string DisplayName { get; set; }

		public MatrixD WorldMatrix { get; set; } = MatrixD.Identity;

		public MyEntityComponentContainer Components { get; } = new MyEntityComponentContainer();
	}
}
