// Stand-in for the engine's saved position and orientation of an entity.
using VRageMath;

namespace VRage
{
	public struct MyPositionAndOrientation
	{
		public Vector3D Position;
		public Vector3 Forward;
		public Vector3 Up;

		public MyPositionAndOrientation(MatrixD matrix)
		{
			Position = matrix.Translation;
			Forward = (Vector3)matrix.Forward;
			Up = (Vector3)matrix.Up;
		}

		public MatrixD GetMatrix()
		{
			return MatrixD.CreateWorld(Position, Forward, Up);
		}
	}
}
