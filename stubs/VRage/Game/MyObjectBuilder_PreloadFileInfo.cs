// Stand-in for the engine's preload-list entry: a data file and the stage at which it is preloaded.
using System.Xml.Serialization;

namespace VRage.Game
{
	public class MyObjectBuilder_PreloadFileInfo
	{
		[XmlAttribute]
		public string Name;

		[XmlAttribute("PreloadType")]
		public PreloadType Type;

		public enum PreloadType
		{
			Startup,
			MainMenu,
			Session
		}
	}
}
