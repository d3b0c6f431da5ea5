// Stand-in for the engine's serializable double vector: the plain coordinates, converted to and from the math vector.
using VRageMath;

namespace VRage
{
	public struct SerializableVector3D
	{
		public double X;
		public double Y;
		public double Z;

		public SerializableVector3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public static implicit operator Vector3D(SerializableVector3D v) => new Vector3D(v.X, v.Y, v.Z);

		public static implicit operator SerializableVector3D(Vector3D v) => new SerializableVector3D(v.X, v.Y, v.Z);
	}
}
