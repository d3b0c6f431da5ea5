// Stand-in for the game's planet: a sphere of the given radius around its position.
using VRage.Game.Entity;
using VRageMath;

namespace Sandbox.Game.Entities
{
	public class MyPlanet : MyEntity
	{
		private readonly float m_radius;

		public MyPlanet(float radius)
		{
			m_radius = radius;
		}

		public Vector3D GetClosestSurfacePointGlobal(Vector3D globalPos)
		{
			Vector3D center = PositionComp.GetPosition();
			return center + Vector3D.Normalize(globalPos - center) * m_radius;
		}
	}
}
