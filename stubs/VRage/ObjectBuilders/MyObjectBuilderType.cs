// Stand-in for the engine's object-builder type handle: a builder type, named in data files without its prefix.
using System;
using System.Linq;

namespace VRage.ObjectBuilders
{
	public struct MyObjectBuilderType : IEquatable<MyObjectBuilderType>
	{
		public const string LEGACY_TYPE_PREFIX = "MyObjectBuilder_";

		private readonly Type m_type;

		public MyObjectBuilderType(Type type)
		{
			m_type = type;
		}

		public bool IsNull => m_type == null;

		public static implicit operator MyObjectBuilderType(Type type) => new MyObjectBuilderType(type);

		public static implicit operator Type(MyObjectBuilderType type) => type.m_type;

		public static bool operator ==(MyObjectBuilderType a, MyObjectBuilderType b) => a.m_type == b.m_type;

		public static bool operator !=(MyObjectBuilderType a, MyObjectBuilderType b) => a.m_type != b.m_type;

		public bool Equals(MyObjectBuilderType other) => m_type == other.m_type;

		public override bool Equals(object obj) => obj is MyObjectBuilderType other && Equals(other);

		public override int GetHashCode() => m_type == null ? 0 : m_type.GetHashCode();

		public override string ToString()
		{
			if (m_type == null)
				return null;
			return m_type.Name.StartsWith(LEGACY_TYPE_PREFIX) ? m_type.Name.Substring(LEGACY_TYPE_PREFIX.Length) : m_type.Name;
		}

		/// <summary>
		/// Finds the builder class named by a data file, with or without the prefix.
		/// </summary>
		public static MyObjectBuilderType Parse(string value)
		{
			MyObjectBuilderType result;
			if (!TryParse(value, out result))
				throw new ArgumentException("Unknown object builder type: " + value);
			return result;
		}

		public static bool TryParse(string value, out MyObjectBuilderType result)
		{
			result = default(MyObjectBuilderType);
			if (string.IsNullOrEmpty(value))
				return false;
			string name = value.StartsWith(LEGACY_TYPE_PREFIX) ? value : LEGACY_TYPE_PREFIX + value;
			// Scans only the classes in this assembly by name, unlike the engine, which looks the
			// name up among builder types it registered beforehand.
			Type type = typeof(MyObjectBuilderType).Assembly.GetTypes().FirstOrDefault(t => t.Name == name);
			result = new MyObjectBuilderType(type);
			return type != null;
		}

		public static bool operator ==(MyObjectBuilderType a, Type b) => a.m_type == b;

		public static bool operator !=(MyObjectBuilderType a, Type b) => a.m_type != b;
	}
}
