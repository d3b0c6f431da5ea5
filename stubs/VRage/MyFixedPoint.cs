// Stand-in for the engine's fixed-point amount (six decimal places) used for inventory amounts.
using System;
using System.Globalization;

namespace VRage
{
	public struct MyFixedPoint : IComparable<MyFixedPoint>
	{
		private const long DIVIDER = 1000000;

		public long RawValue;

		public static readonly MyFixedPoint Zero = new MyFixedPoint(0);
		public static readonly MyFixedPoint MaxValue = new MyFixedPoint(long.MaxValue);

		private MyFixedPoint(long rawValue)
		{
			RawValue = rawValue;
		}

		public static implicit operator MyFixedPoint(int value) => new MyFixedPoint(value * DIVIDER);

		public static explicit operator MyFixedPoint(float value) => new MyFixedPoint((long)Math.Round(value * (double)DIVIDER));

		public static explicit operator MyFixedPoint(double value) => new MyFixedPoint((long)Math.Round(value * DIVIDER));

		public static explicit operator MyFixedPoint(decimal value) => new MyFixedPoint((long)(value * DIVIDER));

		public static explicit operator float(MyFixedPoint value) => (float)((double)value.RawValue / DIVIDER);

		public static explicit operator double(MyFixedPoint value) => (double)value.RawValue / DIVIDER;

		public static explicit operator decimal(MyFixedPoint value) => (decimal)value.RawValue / DIVIDER;

		public static explicit operator int(MyFixedPoint value) => (int)(value.RawValue / DIVIDER);

		public static MyFixedPoint operator +(MyFixedPoint a, MyFixedPoint b) => new MyFixedPoint(a.RawValue + b.RawValue);

		public static MyFixedPoint operator -(MyFixedPoint a, MyFixedPoint b) => new MyFixedPoint(a.RawValue - b.RawValue);

		public static MyFixedPoint operator -(MyFixedPoint a) => new MyFixedPoint(-a.RawValue);

		public static MyFixedPoint operator *(MyFixedPoint a, MyFixedPoint b) => new MyFixedPoint((long)((decimal)a.RawValue * b.RawValue / DIVIDER));

		public static bool operator ==(MyFixedPoint a, MyFixedPoint b) => a.RawValue == b.RawValue;

		public static bool operator !=(MyFixedPoint a, MyFixedPoint b) => a.RawValue != b.RawValue;

		public static bool operator <(MyFixedPoint a, MyFixedPoint b) => a.RawValue < b.RawValue;

		public static bool operator >(MyFixedPoint a, MyFixedPoint b) => a.RawValue > b.RawValue;

		public static bool operator <=(MyFixedPoint a, MyFixedPoint b) => a.RawValue <= b.RawValue;

		public static bool operator >=(MyFixedPoint a, MyFixedPoint b) => a.RawValue >= b.RawValue;

		public static MyFixedPoint Min(MyFixedPoint a, MyFixedPoint b) => a < b ? a : b;

		public static MyFixedPoint Max(MyFixedPoint a, MyFixedPoint b) => a > b ? a : b;

		public int CompareTo(MyFixedPoint other) => RawValue.CompareTo(other.RawValue);

		public override bool Equals(object obj) => obj is MyFixedPoint other && other.RawValue == RawValue;

		public override int GetHashCode() => RawValue.GetHashCode();

		public override string ToString() => ((decimal)this).ToString("0.######", CultureInfo.InvariantCulture);
	}
}
