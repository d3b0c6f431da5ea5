// Stand-in for the engine's math library (VRageMath): 4x4 matrices Matrix and MatrixD, and the rotation Quaternion.
using System;
using System.Globalization;

namespace VRageMath
{
	/// <summary>
	/// 4x4 double matrix in row-vector convention (a point p maps to p * M). Row 1 is Right,
	/// row 2 is Up, row 3 is Backward (so Forward is minus row 3) and row 4 holds the translation.
	/// </summary>
	[Serializable]
	public struct MatrixD : IEquatable<MatrixD>
	{
		public static readonly MatrixD Identity = new MatrixD(
			1.0, 0.0, 0.0, 0.0,
			0.0, 1.0, 0.0, 0.0,
			0.0, 0.0, 1.0, 0.0,
			0.0, 0.0, 0.0, 1.0);

		public double M11, M12, M13, M14;
		public double M21, M22, M23, M24;
		public double M31, M32, M33, M34;
		public double M41, M42, M43, M44;

		public MatrixD(
			double m11, double m12, double m13, double m14,
			double m21, double m22, double m23, double m24,
			double m31, double m32, double m33, double m34,
			double m41, double m42, double m43, double m44)
		{
			M11 = m11; M12 = m12; M13 = m13; M14 = m14;
			M21 = m21; M22 = m22; M23 = m23; M24 = m24;
			M31 = m31; M32 = m32; M33 = m33; M34 = m34;
			M41 = m41; M42 = m42; M43 = m43; M44 = m44;
		}

		public Vector3D Translation
		{
			get => new Vector3D(M41, M42, M43);
			set
			{
				M41 = value.X;
				M42 = value.Y;
				M43 = value.Z;
			}
		}

		public Vector3D Right
		{
			get => new Vector3D(M11, M12, M13);
			set
			{
				M11 = value.X;
				M12 = value.Y;
				M13 = value.Z;
			}
		}

		public Vector3D Up
		{
			get => new Vector3D(M21, M22, M23);
			set
			{
				M21 = value.X;
				M22 = value.Y;
				M23 = value.Z;
			}
		}

		public Vector3D Forward
		{
			get => new Vector3D(-M31, -M32, -M33);
			set
			{
				M31 = -value.X;
				M32 = -value.Y;
				M33 = -value.Z;
			}
		}

		/// <summary>
		/// World matrix at <paramref name="position"/> whose Forward is the normalized
		/// <paramref name="forward"/> and whose Up is <paramref name="up"/> made perpendicular to
		/// it. Forward and up must not be parallel.
		/// </summary>
		public static MatrixD CreateWorld(Vector3D position, Vector3D forward, Vector3D up)
		{
			Vector3D f = Vector3D.Normalize(forward);
			Vector3D r = Vector3D.Normalize(Vector3D.Cross(f, up));
			Vector3D u = Vector3D.Cross(r, f);
			MatrixD m = Identity;
			m.Right = r;
			m.Up = u;
			m.Forward = f;
			m.Translation = position;
			return m;
		}

		/// <summary>
		/// Scale, then rotate by <paramref name="orientation"/>, then move to
		/// <paramref name="position"/>.
		/// </summary>
		public static MatrixD CreateFromTransformScale(Quaternion orientation, Vector3D position, Vector3D scale)
		{
			MatrixD m = CreateFromQuaternion(orientation);
			m.Right *= scale.X;
			m.Up *= scale.Y;
			m.Forward *= scale.Z;
			m.Translation = position;
			return m;
		}

		public static MatrixD CreateFromQuaternion(Quaternion q)
		{
			double x = q.X, y = q.Y, z = q.Z, w = q.W;
			double xx = x * x, yy = y * y, zz = z * z;
			double xy = x * y, xz = x * z, yz = y * z;
			double xw = x * w, yw = y * w, zw = z * w;
			return new MatrixD(
				1.0 - 2.0 * (yy + zz), 2.0 * (xy + zw), 2.0 * (xz - yw), 0.0,
				2.0 * (xy - zw), 1.0 - 2.0 * (xx + zz), 2.0 * (yz + xw), 0.0,
				2.0 * (xz + yw), 2.0 * (yz - xw), 1.0 - 2.0 * (xx + yy), 0.0,
				0.0, 0.0, 0.0, 1.0);
		}

		/// <summary>
		/// Applies <paramref name="a"/> first, then <paramref name="b"/>.
		/// </summary>
		public static MatrixD operator *(MatrixD a, MatrixD b)
		{
			return new MatrixD(
				a.M11 * b.M11 + a.M12 * b.M21 + a.M13 * b.M31 + a.M14 * b.M41,
				a.M11 * b.M12 + a.M12 * b.M22 + a.M13 * b.M32 + a.M14 * b.M42,
				a.M11 * b.M13 + a.M12 * b.M23 + a.M13 * b.M33 + a.M14 * b.M43,
				a.M11 * b.M14 + a.M12 * b.M24 + a.M13 * b.M34 + a.M14 * b.M44,
				a.M21 * b.M11 + a.M22 * b.M21 + a.M23 * b.M31 + a.M24 * b.M41,
				a.M21 * b.M12 + a.M22 * b.M22 + a.M23 * b.M32 + a.M24 * b.M42,
				a.M21 * b.M13 + a.M22 * b.M23 + a.M23 * b.M33 + a.M24 * b.M43,
				a.M21 * b.M14 + a.M22 * b.M24 + a.M23 * b.M34 + a.M24 * b.M44,
				a.M31 * b.M11 + a.M32 * b.M21 + a.M33 * b.M31 + a.M34 * b.M41,
				a.M31 * b.M12 + a.M32 * b.M22 + a.M33 * b.M32 + a.M34 * b.M42,
				a.M31 * b.M13 + a.M32 * b.M23 + a.M33 * b.M33 + a.M34 * b.M43,
				a.M31 * b.M14 + a.M32 * b.M24 + a.M33 * b.M34 + a.M34 * b.M44,
				a.M41 * b.M11 + a.M42 * b.M21 + a.M43 * b.M31 + a.M44 * b.M41,
				a.M41 * b.M12 + a.M42 * b.M22 + a.M43 * b.M32 + a.M44 * b.M42,
				a.M41 * b.M13 + a.M42 * b.M23 + a.M43 * b.M33 + a.M44 * b.M43,
				a.M41 * b.M14 + a.M42 * b.M24 + a.M43 * b.M34 + a.M44 * b.M44);
		}

		public static implicit operator MatrixD(Matrix m)
		{
			return new MatrixD(
				m.M11, m.M12, m.M13, m.M14,
				m.M21, m.M22, m.M23, m.M24,
				m.M31, m.M32, m.M33, m.M34,
				m.M41, m.M42, m.M43, m.M44);
		}

		public static bool operator ==(MatrixD a, MatrixD b)
		{
			return a.M11 == b.M11 && a.M12 == b.M12 && a.M13 == b.M13 && a.M14 == b.M14
				&& a.M21 == b.M21 && a.M22 == b.M22 && a.M23 == b.M23 && a.M24 == b.M24
				&& a.M31 == b.M31 && a.M32 == b.M32 && a.M33 == b.M33 && a.M34 == b.M34
				&& a.M41 == b.M41 && a.M42 == b.M42 && a.M43 == b.M43 && a.M44 == b.M44;
		}

		public static bool operator !=(MatrixD a, MatrixD b) => !(a == b);

		public bool Equals(MatrixD other) => this == other;
		public override bool Equals(object obj) => obj is MatrixD other && this == other;
		public override int GetHashCode() => HashCode.Combine(Right, Up, Forward, Translation, M14, M24, M34, M44);
		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "{{Right:{0} Up:{1} Forward:{2} Translation:{3}}}", Right, Up, Forward, Translation);
	}

	/// <summary>
	/// 4x4 float matrix, same layout as <see cref="MatrixD"/>; converts to it implicitly and back
	/// only by an explicit cast.
	/// </summary>
	[Serializable]
	public struct Matrix : IEquatable<Matrix>
	{
		public static readonly Matrix Identity = (Matrix)MatrixD.Identity;

		public float M11, M12, M13, M14;
		public float M21, M22, M23, M24;
		public float M31, M32, M33, M34;
		public float M41, M42, M43, M44;

		public static explicit operator Matrix(MatrixD m)
		{
			return new Matrix
			{
				M11 = (float)m.M11, M12 = (float)m.M12, M13 = (float)m.M13, M14 = (float)m.M14,
				M21 = (float)m.M21, M22 = (float)m.M22, M23 = (float)m.M23, M24 = (float)m.M24,
				M31 = (float)m.M31, M32 = (float)m.M32, M33 = (float)m.M33, M34 = (float)m.M34,
				M41 = (float)m.M41, M42 = (float)m.M42, M43 = (float)m.M43, M44 = (float)m.M44,
			};
		}

		public static bool operator ==(Matrix a, Matrix b) => (MatrixD)a == (MatrixD)b;
		public static bool operator !=(Matrix a, Matrix b) => !(a == b);

		public bool Equals(Matrix other) => this == other;
		public override bool Equals(object obj) => obj is Matrix other && this == other;
		public override int GetHashCode() => ((MatrixD)this).GetHashCode();
		public override string ToString() => ((MatrixD)this).ToString();
	}

	/// <summary>
	/// Unit quaternion describing a rotation; (0, 0, 0, 1) is no rotation.
	/// </summary>
	[Serializable]
	public struct Quaternion : IEquatable<Quaternion>
	{
		public static readonly Quaternion Identity = new Quaternion(0f, 0f, 0f, 1f);

		public float X;
		public float Y;
		public float Z;
		public float W;

		public Quaternion(float x, float y, float z, float w)
		{
			X = x;
			Y = y;
			Z = z;
			W = w;
		}

		/// <summary>
		/// The world direction of the local Forward (-Z) axis after this rotation.
		/// </summary>
		public Vector3 Forward => Vector3.Transform(Vector3.Forward, this);

		/// <summary>
		/// The world direction of the local Up (+Y) axis after this rotation.
		/// </summary>
		public Vector3 Up => Vector3.Transform(Vector3.Up, this);

		public static bool operator ==(Quaternion a, Quaternion b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W;
		public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);

		public bool Equals(Quaternion other) => this == other;
		public override bool Equals(object obj) => obj is Quaternion other && this == other;
		public override int GetHashCode() => HashCode.Combine(X, Y, Z, W);
		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "{{X:{0} Y:{1} Z:{2} W:{3}}}", X, Y, Z, W);
	}
}
