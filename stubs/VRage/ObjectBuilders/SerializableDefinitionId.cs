// Stand-in for the engine's serializable definition id: the type and subtype names as a data file writes them.
using System.Xml.Serialization;
using VRage.Game;

namespace VRage.ObjectBuilders
{
	public struct SerializableDefinitionId
	{
		[XmlElement("TypeId")]
		public string TypeIdString;

		[XmlElement("SubtypeId")]
		public string SubtypeName;

		public SerializableDefinitionId(MyObjectBuilderType typeId, string subtypeName)
		{
			TypeIdString = typeId.ToString();
			SubtypeName = subtypeName;
		}

		[XmlIgnore]
		public MyObjectBuilderType TypeId
		{
			get { return MyObjectBuilderType.TryParse(TypeIdString, out var type) ? type : default(MyObjectBuilderType); }
			set { TypeIdString = value.ToString(); }
		}

		[XmlIgnore]
		public string SubtypeId
		{
			get { return SubtypeName; }
			set { SubtypeName = value; }
		}

		public override string ToString()
		{
			return TypeIdString + "/" + SubtypeName;
		}

		public bool IsNull()
		{
			return TypeId.IsNull;
		}
	}
}
