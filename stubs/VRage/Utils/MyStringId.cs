// Stand-in for the engine's interned string id used for text keys.
using System;
using System.Collections.Generic;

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

		private static readonly Dictionary<string, int> m_ids = new Dictionary<string, int> { { string.Empty, 0 } };

		/// <summary>
		/// The interned number of the string: the same string always gets the same number.
		/// </summary>
		public int Id
		{
			get
			{
				lock (m_ids)
				{
					string key = String ?? string.Empty;
					if (!m_ids.TryGetValue(key, out int id))
						m_ids[key] = id = m_ids.Count;
					return id;
				}
			}
		}
	}
}
