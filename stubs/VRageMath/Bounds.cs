// Stand-in for the engine's math library (VRageMath): value ranges (MyBounds), boxes, the sphere, the oriented box and the plane.
using System;
using System.Globalization;

namespace VRageMath
{
	/// <summary>
	/// A float range with a default value inside it, as read from definitions.
	/// </summary>
	[Serializable]
	public struct MyBounds
	{
		public float Min;
		public float Max;
		public float Default;

		public MyBounds(float min, float max, float defaultValue)
		{
			Min = min;
			Max = max;
			Default = defaultValue;
		}

		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "Min={0}, Max={1}, Default={2}", Min, Max, Default);
	}

	/// <summary>
	/// How one volume relates to another, or to a point.
	/// </summary>
	public enum ContainmentType
	{
		Disjoint,
		Contains,
		Intersects,
	}

	/// <summary>
	/// Axis-aligned float box. <see cref="CreateInvalid"/> gives an empty box that the first
	/// Include makes valid.
	/// </summary>
	[Serializable]
	public struct BoundingBox : IEquatable<BoundingBox>
	{
		public Vector3 Min;
		public Vector3 Max;

		public BoundingBox(Vector3 min, Vector3 max)
		{
			Min = min;
			Max = max;
		}

		public Vector3 Center => (Min + Max) * 0.5f;

		/// <summary>
		/// Full size along each axis (Max - Min).
		/// </summary>
		public Vector3 Extents => Max - Min;

		public Vector3 HalfExtents => (Max - Min) * 0.5f;

		/// <summary>
		/// Total length of the box's twelve edges.
		/// </summary>
		public float Perimeter
		{
			get
			{
				Vector3 size = Max - Min;
				return 4f * (size.X + size.Y + size.Z);
			}
		}

		public static BoundingBox CreateInvalid()
		{
			return new BoundingBox(new Vector3(float.MaxValue), new Vector3(-float.MaxValue));
		}

		public void Include(Vector3 point)
		{
			Min = new Vector3(Math.Min(Min.X, point.X), Math.Min(Min.Y, point.Y), Math.Min(Min.Z, point.Z));
			Max = new Vector3(Math.Max(Max.X, point.X), Math.Max(Max.Y, point.Y), Math.Max(Max.Z, point.Z));
		}

		public void Include(BoundingBox box)
		{
			Include(box.Min);
			Include(box.Max);
		}

		/// <summary>
		/// Contains for a point inside or on the surface, Disjoint otherwise.
		/// </summary>
		public ContainmentType Contains(Vector3 point)
		{
			bool inside = point.X >= Min.X && point.X <= Max.X
				&& point.Y >= Min.Y && point.Y <= Max.Y
				&& point.Z >= Min.Z && point.Z <= Max.Z;
			return inside ? ContainmentType.Contains : ContainmentType.Disjoint;
		}

		public static bool operator ==(BoundingBox a, BoundingBox b) => a.Min == b.Min && a.Max == b.Max;
		public static bool operator !=(BoundingBox a, BoundingBox b) => !(a == b);

		public bool Equals(BoundingBox other) => this == other;
		public override bool Equals(object obj) => obj is BoundingBox other && this == other;
		public override int GetHashCode() => HashCode.Combine(Min, Max);
		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "{{Min:{0} Max:{1}}}", Min, Max);
	}

	/// <summary>
	/// Axis-aligned double box, for world-space bounds. <see cref="CreateInvalid"/> gives an
	/// empty box that the first Include makes valid.
	/// </summary>
	[Serializable]
	public struct BoundingBoxD : IEquatable<BoundingBoxD>
	{
		public Vector3D Min;
		public Vector3D Max;

		public BoundingBoxD(Vector3D min, Vector3D max)
		{
			Min = min;
			Max = max;
		}

		public Vector3D Center => (Min + Max) * 0.5;

		/// <summary>
		/// Full size along each axis (Max - Min).
		/// </summary>
		public Vector3D Extents => Max - Min;

		public Vector3D HalfExtents => (Max - Min) * 0.5;

		public static BoundingBoxD CreateInvalid()
		{
			return new BoundingBoxD(new Vector3D(double.MaxValue, double.MaxValue, double.MaxValue), new Vector3D(-double.MaxValue, -double.MaxValue, -double.MaxValue));
		}

		public void Include(Vector3D point)
		{
			Min = new Vector3D(Math.Min(Min.X, point.X), Math.Min(Min.Y, point.Y), Math.Min(Min.Z, point.Z));
			Max = new Vector3D(Math.Max(Max.X, point.X), Math.Max(Max.Y, point.Y), Math.Max(Max.Z, point.Z));
		}

		public void Include(BoundingBoxD box)
		{
			Include(box.Min);
			Include(box.Max);
		}

		/// <summary>
		/// Contains for a point inside or on the surface, Disjoint otherwise.
		/// </summary>
		public ContainmentType Contains(Vector3D point)
		{
			bool inside = point.X >= Min.X && point.X <= Max.X
				&& point.Y >= Min.Y && point.Y <= Max.Y
				&& point.Z >= Min.Z && point.Z <= Max.Z;
			return inside ? ContainmentType.Contains : ContainmentType.Disjoint;
		}

		public static implicit operator BoundingBoxD(BoundingBox box) => new BoundingBoxD(box.Min, box.Max);

		public static bool operator ==(BoundingBoxD a, BoundingBoxD b) => a.Min == b.Min && a.Max == b.Max;
		public static bool operator !=(BoundingBoxD a, BoundingBoxD b) => !(a == b);

		public bool Equals(BoundingBoxD other) => this == other;
		public override bool Equals(object obj) => obj is BoundingBoxD other && this == other;
		public override int GetHashCode() => HashCode.Combine(Min, Max);
		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "{{Min:{0} Max:{1}}}", Min, Max);
	}

	/// <summary>
	/// Sphere in world space.
	/// </summary>
	[Serializable]
	public struct BoundingSphereD
	{
		public Vector3D Center;
		public double Radius;

		public BoundingSphereD(Vector3D center, double radius)
		{
			Center = center;
			Radius = radius;
		}

		/// <summary>
		/// Maps three independent uniform numbers in 0..1 to a point spread uniformly through the
		/// sphere's volume (u1 picks the distance from the centre, u2 and u3 the direction).
		/// </summary>
		public Vector3D RandomToUniformPointInSphere(double u1, double u2, double u3)
		{
			double distance = Radius * Math.Cbrt(u1);
			double azimuth = 2.0 * Math.PI * u2;
			double cosPolar = 2.0 * u3 - 1.0;
			double sinPolar = Math.Sqrt(Math.Max(0.0, 1.0 - cosPolar * cosPolar));
			Vector3D direction = new Vector3D(sinPolar * Math.Cos(azimuth), sinPolar * Math.Sin(azimuth), cosPolar);
			return Center + direction * distance;
		}

		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "{{Center:{0} Radius:{1}}}", Center, Radius);
	}

	/// <summary>
	/// A box that is axis-aligned in its own space and placed in the world by a rotation.
	/// </summary>
	[Serializable]
	public struct MyOrientedBoundingBoxD
	{
		public Vector3D Center;

		/// <summary>
		/// Half the box size along each of its own axes.
		/// </summary>
		public Vector3D HalfExtent;

		/// <summary>
		/// Rotation (and any scale) from box space to world space; no translation.
		/// </summary>
		public MatrixD Orientation;

		/// <summary>
		/// Places the local <paramref name="box"/> in the world by <paramref name="transform"/>.
		/// </summary>
		public MyOrientedBoundingBoxD(BoundingBox box, MatrixD transform)
		{
			Center = Vector3D.Transform(box.Center, transform);
			HalfExtent = box.HalfExtents;
			Orientation = transform;
			Orientation.Translation = Vector3D.Zero;
		}

		/// <summary>
		/// Writes the eight world-space corners into <paramref name="corners"/> from
		/// <paramref name="startIndex"/> on.
		/// </summary>
		public void GetCorners(Vector3D[] corners, int startIndex)
		{
			for (int i = 0; i < 8; i++)
			{
				Vector3D local = new Vector3D(
					(i & 1) == 0 ? -HalfExtent.X : HalfExtent.X,
					(i & 2) == 0 ? -HalfExtent.Y : HalfExtent.Y,
					(i & 4) == 0 ? -HalfExtent.Z : HalfExtent.Z);
				corners[startIndex + i] = Center + Vector3D.TransformNormal(local, Orientation);
			}
		}
	}

	/// <summary>
	/// Plane of points p with Dot(Normal, p) + D == 0.
	/// </summary>
	[Serializable]
	public struct PlaneD
	{
		public Vector3D Normal;
		public double D;

		/// <summary>
		/// Plane through <paramref name="position"/> with the given normal.
		/// </summary>
		public PlaneD(Vector3D position, Vector3D normal)
		{
			Normal = normal;
			D = -Vector3D.Dot(position, normal);
		}

		/// <summary>
		/// The point on the plane closest to <paramref name="point"/>.
		/// </summary>
		public Vector3D ProjectPoint(ref Vector3D point)
		{
			double lengthSquared = Normal.LengthSquared();
			if (lengthSquared == 0.0)
			{
				return point;
			}
			return point - Normal * ((Vector3D.Dot(Normal, point) + D) / lengthSquared);
		}
	}
}
