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

		public override string ToString() => string.Format(CultureInfo.CurrentCulture, "{{Center:{0} Radius:{1}}}", Center, Radius);
	}
}
