// Stand-in for the engine's interned string hash: equal strings give equal values.
using System;

namespace VRage.Utils
{
	public struct MyStringHash : IEquatable<MyStringHash>
	{
		public static readonly MyStringHash NullOrEmpty = new MyStringHash(string.Empty);

		public readonly string String;

		private MyStringHash(string value)
		{
			String = value ?? string.Empty;
		}

		public static MyStringHash GetOrCompute(string value) => new MyStringHash(value);

		/// <summary>
		/// Any string gets a hash here; the engine gives NullOrEmpty for strings not yet computed.
		/// </summary>
		public static MyStringHash TryGet(string value) => new MyStringHash(value);

		public static bool operator ==(MyStringHash a, MyStringHash b) => a.Equals(b);

		public static bool operator !=(MyStringHash a, MyStringHash b) => !a.Equals(b);

		public bool Equals(MyStringHash other) => (String ?? string.Empty) == (other.String ?? string.Empty);

		public override bool Equals(object obj) => obj is MyStringHash other && Equals(other);

		public override int GetHashCode() => (String ?? string.Empty).GetHashCode();

		public override string ToString() => String ?? string.Empty;
	}
}
