// Stand-in for the engine's math library (VRageMath): vector types Vector2, Vector3, Vector3D, Vector3I and Vector4.
using System;
using System.Globalization;

namespace VRageMath
{
	/// <summary>
	/// Two-component float vector, mostly used for screen positions and sizes.
	/// </summary>
	[Serializable]
	public struct Vector2 : IEquatable<Vector2>
	{
		public static readonly Vector2 Zero = new Vector2(0f, 0f);
		public static readonly Vector2 One = new Vector2(1f, 1f);

		public float X;
		public float Y;

		public Vector2(float value)
		{
			X = value;
			Y = value;
		}

		public Vector2(float x, float y)
		{
			X = x;
			Y = y;
		}

		public float Length() => (float)Math.Sqrt(X * X + Y * Y);

		public float LengthSquared() => X * X + Y * Y;

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.X + b.X, a.Y + b.Y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.X - b.X, a.Y - b.Y);
		public static Vector2 operator -(Vector2 v) => new Vector2(-v.X, -v.Y);
		public static Vector2 operator *(Vector2 a, Vector2 b) => new Vector2(a.X * b.X, a.Y * b.Y);
		public static Vector2 operator *(Vector2 v, float s) => new Vector2(v.X * s, v.Y * s);
		public static Vector2 operator *(float s, Vector2 v) => new Vector2(v.X * s, v.Y * s);
		public static Vector2 operator /(Vector2 a, Vector2 b) => new Vector2(a.X / b.X, a.Y / b.Y);
		public static Vector2 operator /(Vector2 v, float s) => new Vector2(v.X / s, v.Y / s);
		public static bool operator ==(Vector2 a, Vector2 b) => a.X == b.X && a.Y == b.Y;
		public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);

		public bool Equals(Vector2 other) => this == other;
		public override bool Equals(object obj) => obj is Vector2 other && this == other;
		public override int GetHashCode() => HashCode.Combine(X, Y);
		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "{{X:{0} Y:{1}}}", X, Y);
	}

	/// <summary>
	/// Three-component float vector. Right-handed: Up is +Y and Forward is -Z.
	/// </summary>
	[Serializable]
	public struct Vector3 : IEquatable<Vector3>
	{
		public static readonly Vector3 Zero = new Vector3(0f, 0f, 0f);
		public static readonly Vector3 One = new Vector3(1f, 1f, 1f);
		public static readonly Vector3 Half = new Vector3(0.5f, 0.5f, 0.5f);
		public static readonly Vector3 Up = new Vector3(0f, 1f, 0f);
		public static readonly Vector3 Forward = new Vector3(0f, 0f, -1f);

		public float X;
		public float Y;
		public float Z;

		public Vector3(float value)
		{
			X = value;
			Y = value;
			Z = value;
		}

		public Vector3(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public float Length() => (float)Math.Sqrt(X * X + Y * Y + Z * Z);

		public float LengthSquared() => X * X + Y * Y + Z * Z;

		/// <summary>
		/// Scales this vector to unit length and returns the length it had. A zero vector stays
		/// zero.
		/// </summary>
		public float Normalize()
		{
			float length = Length();
			// Here a zero length skips the division. VRageMath's own Normalize divides by the
			// length with no such check, so there a zero vector ends up with NaN components
			// instead of staying zero.
			if (length > 0f)
			{
				float inv = 1f / length;
				X *= inv;
				Y *= inv;
				Z *= inv;
			}
			return length;
		}

		public static Vector3 Normalize(Vector3 v)
		{
			v.Normalize();
			return v;
		}

		public static float Dot(Vector3 a, Vector3 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
		}

		/// <summary>
		/// A unit vector perpendicular to <paramref name="v"/>.
		/// </summary>
		public static Vector3 CalculatePerpendicularVector(Vector3 v)
		{
			return (Vector3)Vector3D.CalculatePerpendicularVector(v);
		}

		/// <summary>
		/// Rotates <paramref name="v"/> by the rotation <paramref name="rotation"/>.
		/// </summary>
		public static Vector3 Transform(Vector3 v, Quaternion rotation)
		{
			// t = 2 * cross(q.xyz, v); v' = v + w * t + cross(q.xyz, t)
			Vector3 q = new Vector3(rotation.X, rotation.Y, rotation.Z);
			Vector3 t = 2f * Cross(q, v);
			return v + rotation.W * t + Cross(q, t);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
		public static Vector3 operator -(Vector3 v) => new Vector3(-v.X, -v.Y, -v.Z);
		public static Vector3 operator *(Vector3 a, Vector3 b) => new Vector3(a.X * b.X, a.Y * b.Y, a.Z * b.Z);
		public static Vector3 operator *(Vector3 v, float s) => new Vector3(v.X * s, v.Y * s, v.Z * s);
		public static Vector3 operator *(float s, Vector3 v) => new Vector3(v.X * s, v.Y * s, v.Z * s);
		public static Vector3 operator /(Vector3 a, Vector3 b) => new Vector3(a.X / b.X, a.Y / b.Y, a.Z / b.Z);
		public static Vector3 operator /(Vector3 v, float s) => new Vector3(v.X / s, v.Y / s, v.Z / s);
		public static bool operator ==(Vector3 a, Vector3 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public bool Equals(Vector3 other) => this == other;
		public override bool Equals(object obj) => obj is Vector3 other && this == other;
		public override int GetHashCode() => HashCode.Combine(X, Y, Z);
		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "X:{0} Y:{1} Z:{2}", X, Y, Z);
	}

	/// <summary>
	/// Three-component double vector, used for world positions. Converts from Vector3 implicitly
	/// and to Vector3 only by an explicit cast, since that loses precision.
	/// </summary>
	[Serializable]
	public struct Vector3D : IEquatable<Vector3D>
	{
		public static readonly Vector3D Zero = new Vector3D(0.0, 0.0, 0.0);
		public static readonly Vector3D One = new Vector3D(1.0, 1.0, 1.0);

		public double X;
		public double Y;
		public double Z;

		public Vector3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double Length() => Math.Sqrt(X * X + Y * Y + Z * Z);

		public double LengthSquared() => X * X + Y * Y + Z * Z;

		/// <summary>
		/// Scales this vector to unit length and returns the length it had. A zero vector stays
		/// zero.
		/// </summary>
		public double Normalize()
		{
			double length = Length();
			// This has the same zero-length guard as Vector3.Normalize. VRageMath's
			// Vector3D.Normalize has no guard and gives NaN components for a zero vector.
			if (length > 0.0)
			{
				double inv = 1.0 / length;
				X *= inv;
				Y *= inv;
				Z *= inv;
			}
			return length;
		}

		/// <summary>
		/// False if any component is NaN or infinite.
		/// </summary>
		public bool IsValid() => double.IsFinite(X) && double.IsFinite(Y) && double.IsFinite(Z);

		public static Vector3D Normalize(Vector3D v)
		{
			v.Normalize();
			return v;
		}

		public static double Dot(Vector3D a, Vector3D b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

		public static Vector3D Cross(Vector3D a, Vector3D b)
		{
			return new Vector3D(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
		}

		public static double Distance(Vector3D a, Vector3D b) => (a - b).Length();

		public static double DistanceSquared(Vector3D a, Vector3D b) => (a - b).LengthSquared();

		/// <summary>
		/// A unit vector perpendicular to <paramref name="v"/>: the cross product with the world
		/// axis along which v is smallest, so the result never collapses for a non-zero v.
		/// </summary>
		public static Vector3D CalculatePerpendicularVector(Vector3D v)
		{
			double ax = Math.Abs(v.X);
			double ay = Math.Abs(v.Y);
			double az = Math.Abs(v.Z);
			Vector3D axis;
			if (ax <= ay && ax <= az)
			{
				axis = new Vector3D(1.0, 0.0, 0.0);
			}
			else if (ay <= az)
			{
				axis = new Vector3D(0.0, 1.0, 0.0);
			}
			else
			{
				axis = new Vector3D(0.0, 0.0, 1.0);
			}
			return Normalize(Cross(v, axis));
		}

		/// <summary>
		/// Transforms a point by a matrix (row vector times matrix, translation applied).
		/// </summary>
		public static Vector3D Transform(Vector3D v, MatrixD m)
		{
			return new Vector3D(
				v.X * m.M11 + v.Y * m.M21 + v.Z * m.M31 + m.M41,
				v.X * m.M12 + v.Y * m.M22 + v.Z * m.M32 + m.M42,
				v.X * m.M13 + v.Y * m.M23 + v.Z * m.M33 + m.M43);
		}

		public static implicit operator Vector3D(Vector3 v) => new Vector3D(v.X, v.Y, v.Z);
		public static explicit operator Vector3(Vector3D v) => new Vector3((float)v.X, (float)v.Y, (float)v.Z);

		public static Vector3D operator +(Vector3D a, Vector3D b) => new Vector3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
		public static Vector3D operator +(Vector3D v, double s) => new Vector3D(v.X + s, v.Y + s, v.Z + s);
		public static Vector3D operator -(Vector3D a, Vector3D b) => new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
		public static Vector3D operator -(Vector3D v, double s) => new Vector3D(v.X - s, v.Y - s, v.Z - s);
		public static Vector3D operator -(Vector3D v) => new Vector3D(-v.X, -v.Y, -v.Z);
		public static Vector3D operator *(Vector3D a, Vector3D b) => new Vector3D(a.X * b.X, a.Y * b.Y, a.Z * b.Z);
		public static Vector3D operator *(Vector3D v, double s) => new Vector3D(v.X * s, v.Y * s, v.Z * s);
		public static Vector3D operator *(double s, Vector3D v) => new Vector3D(v.X * s, v.Y * s, v.Z * s);
		public static Vector3D operator /(Vector3D a, Vector3D b) => new Vector3D(a.X / b.X, a.Y / b.Y, a.Z / b.Z);
		public static Vector3D operator /(Vector3D v, double s) => new Vector3D(v.X / s, v.Y / s, v.Z / s);
		public static bool operator ==(Vector3D a, Vector3D b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
		public static bool operator !=(Vector3D a, Vector3D b) => !(a == b);

		public bool Equals(Vector3D other) => this == other;
		public override bool Equals(object obj) => obj is Vector3D other && this == other;
		public override int GetHashCode() => HashCode.Combine(X, Y, Z);
		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "X:{0} Y:{1} Z:{2}", X, Y, Z);
	}

	/// <summary>
	/// Three-component integer vector, used for voxel and cube coordinates.
	/// </summary>
	[Serializable]
	public struct Vector3I : IEquatable<Vector3I>
	{
		public int X;
		public int Y;
		public int Z;

		public Vector3I(int x, int y, int z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public static Vector3I operator +(Vector3I a, Vector3I b) => new Vector3I(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
		public static Vector3I operator -(Vector3I a, Vector3I b) => new Vector3I(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
		public static Vector3I operator -(Vector3I v) => new Vector3I(-v.X, -v.Y, -v.Z);
		public static bool operator ==(Vector3I a, Vector3I b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
		public static bool operator !=(Vector3I a, Vector3I b) => !(a == b);

		public bool Equals(Vector3I other) => this == other;
		public override bool Equals(object obj) => obj is Vector3I other && this == other;
		public override int GetHashCode() => HashCode.Combine(X, Y, Z);
		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "[X:{0}, Y:{1}, Z:{2}]", X, Y, Z);
	}

	/// <summary>
	/// Four-component float vector; colours in 0..1 use it as (R, G, B, A).
	/// </summary>
	[Serializable]
	public struct Vector4 : IEquatable<Vector4>
	{
		public float X;
		public float Y;
		public float Z;
		public float W;

		public Vector4(float x, float y, float z, float w)
		{
			X = x;
			Y = y;
			Z = z;
			W = w;
		}

		public static Vector4 operator +(Vector4 a, Vector4 b) => new Vector4(a.X + b.X, a.Y + b.Y, a.Z + b.Z, a.W + b.W);
		public static Vector4 operator -(Vector4 a, Vector4 b) => new Vector4(a.X - b.X, a.Y - b.Y, a.Z - b.Z, a.W - b.W);
		public static Vector4 operator -(Vector4 v) => new Vector4(-v.X, -v.Y, -v.Z, -v.W);
		public static Vector4 operator *(Vector4 v, float s) => new Vector4(v.X * s, v.Y * s, v.Z * s, v.W * s);
		public static Vector4 operator *(float s, Vector4 v) => new Vector4(v.X * s, v.Y * s, v.Z * s, v.W * s);
		public static Vector4 operator /(Vector4 v, float s) => new Vector4(v.X / s, v.Y / s, v.Z / s, v.W / s);
		public static bool operator ==(Vector4 a, Vector4 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W;
		public static bool operator !=(Vector4 a, Vector4 b) => !(a == b);

		public bool Equals(Vector4 other) => this == other;
		public override bool Equals(object obj) => obj is Vector4 other && this == other;
		public override int GetHashCode() => HashCode.Combine(X, Y, Z, W);
		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "{{X:{0} Y:{1} Z:{2} W:{3}}}", X, Y, Z, W);
	}
}
