// Stand-in for the engine's position component: where an entity is.
using VRageMath;

namespace VRage.Game.Components
{
	public class MyPositionComponentBase
	{
		private Vector3D m_position;

		public Vector3D GetPosition()
		{
			return m_position;
		}

		public void SetPosition(Vector3D position)
		{
			m_position = position;
		}
	}
}
