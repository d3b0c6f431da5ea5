// Stand-in for the engine's definition id: builder type plus subtype, comparable and usable as a key.
using System;
using VRage.ObjectBuilders;
using VRage.Utils;

namespace VRage.Game
{
	public struct MyDefinitionId : IEquatable<MyDefinitionId>
	{
		public readonly MyObjectBuilderType TypeId;
		public readonly MyStringHash SubtypeId;

		public MyDefinitionId(MyObjectBuilderType type, string subtypeName)
			: this(type, MyStringHash.GetOrCompute(subtypeName))
		{
		}

		public MyDefinitionId(MyObjectBuilderType type, MyStringHash subtypeId)
		{
			TypeId = type;
			SubtypeId = subtypeId;
		}

		public MyDefinitionId(MyObjectBuilderType type)
			: this(type, MyStringHash.NullOrEmpty)
		{
		}

		public string SubtypeName => SubtypeId.String;

		public static MyDefinitionId Parse(string id)
		{
			MyDefinitionId result;
			if (!TryParse(id, out result))
				throw new ArgumentException("Invalid definition id: " + id);
			return result;
		}

		public static bool TryParse(string id, out MyDefinitionId definitionId)
		{
			definitionId = default(MyDefinitionId);
			if (string.IsNullOrEmpty(id))
				return false;
			int slash = id.IndexOf('/');
			string type = slash < 0 ? id : id.Substring(0, slash);
			string subtype = slash < 0 ? null : id.Substring(slash + 1);
			MyObjectBuilderType builderType;
			if (!MyObjectBuilderType.TryParse(type, out builderType))
				return false;
			definitionId = new MyDefinitionId(builderType, subtype);
			return true;
		}

		public static implicit operator MyDefinitionId(SerializableDefinitionId id) => new MyDefinitionId(id.TypeId, id.SubtypeName);

		public static implicit operator SerializableDefinitionId(MyDefinitionId id) => new SerializableDefinitionId(id.TypeId, id.SubtypeName);

		public static bool operator ==(MyDefinitionId a, MyDefinitionId b) => a.Equals(b);

		public static bool operator !=(MyDefinitionId a, MyDefinitionId b) => !a.Equals(b);

		public bool Equals(MyDefinitionId other) => TypeId == other.TypeId && SubtypeId == other.SubtypeId;

		public override bool Equals(object obj) => obj is MyDefinitionId other && Equals(other);

		public override int GetHashCode() => TypeId.GetHashCode() * 397 ^ SubtypeId.GetHashCode();

		public override string ToString()
		{
			return (TypeId.IsNull ? "(null)" : TypeId.ToString()) + "/" + SubtypeName;
		}
	}
}
