// Stand-in for the engine's base of all definition object builders: the fields every data-file definition carries.
using System.Xml.Serialization;
using VRage.ObjectBuilders;

namespace VRage.Game
{
	public class MyObjectBuilder_DefinitionBase
	{
		public SerializableDefinitionId Id;
		public string DisplayName;
		public string Description;
		[XmlElement("Icon")]
		public string[] Icons;
		public bool Public = true;
		public bool Enabled = true;
	}
}
