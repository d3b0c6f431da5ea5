// Stand-in for the engine's interned string id used for text keys.
using System;

namespace VRage.Utils
{
	public struct MyStringId : IEquatable<MyStringId>
	{
		public static readonly MyStringId NullOrEmpty = new MyStringId(string.Empty);

		public readonly string String;

		private MyStringId(string value)
		{
			String = value ?? string.Empty;
		}

		public static MyStringId GetOrCompute(string value) => new MyStringId(value);

		public static MyStringId TryGet(string value) => new MyStringId(value);

		public static bool operator ==(MyStringId a, MyStringId b) => a.Equals(b);

		public static bool operator !=(MyStringId a, MyStringId b) => !a.Equals(b);

		public bool Equals(MyStringId other) => (String ?? string.Empty) == (other.String ?? string.Empty);

		public override bool Equals(object obj) => obj is MyStringId other && Equals(other);

		public override int GetHashCode() => (String ?? string.Empty).GetHashCode();

		public override string ToString() => String ?? string.Empty;
	}
}
