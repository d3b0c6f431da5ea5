// Stand-in for the engine's position component: the entity's world matrix and local bounds.
using VRageMath;

namespace VRage.Game.Components
{
	public class MyPositionComponentBase : MyEntityComponentBase
	{
		private MatrixD m_worldMatrix = MatrixD.Identity;

		public MatrixD WorldMatrixRef => m_worldMatrix;

		public BoundingBox LocalAABB { get; set; }

		public Vector3D GetPosition()
		{
			return m_worldMatrix.Translation;
		}

		public void SetWorldMatrix(MatrixD worldMatrix, object source = null, bool forceUpdate = false, bool updateChildren = true, bool updateLocal = true)
		{
			m_worldMatrix = worldMatrix;
		}
	}
}
