// Stand-in for the engine's base of object builders: the subtype and the type that the builder's class names.
using System.Xml.Serialization;
using VRage.Game;

namespace VRage.ObjectBuilders
{
	public abstract class MyObjectBuilder_Base
	{
		[XmlAttribute("Subtype")]
		public string SubtypeName;

		[XmlIgnore]
		public MyObjectBuilderType TypeId => GetType();

		public MyDefinitionId GetId()
		{
			return new MyDefinitionId(TypeId, SubtypeName);
		}
	}
}
