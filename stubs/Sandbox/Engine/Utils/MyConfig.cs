// Stand-in for the game's user config: the options that the screens read and write, saved as an XML
// file in the program's user-data folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using VRage.FileSystem;

namespace Sandbox.Engine.Utils
{
	public class MyConfig
	{
		public string FilePath { get; } = Path.Combine(MyFileSystem.UserDataPath, "Config.xml");

		public string GamepadSchemeName { get; set; }

		public float ZoomMultiplier { get; set; } = 0.2f;

		public float UIOpacity { get; set; } = 1f;

		public float UIBkOpacity { get; set; } = 1f;

		public bool ExperimentalMode { get; set; }

		public Dictionary<string, string> ControlsGeneral { get; } = new Dictionary<string, string>();

		public Dictionary<string, string> ControlsButtons { get; } = new Dictionary<string, string>();

		public Dictionary<string, string> ControllerBindings { get; } = new Dictionary<string, string>();

		/// <summary>
		/// Only saving is here; the engine's config also loads its file back, so each run starts
		/// from these defaults.
		/// </summary>
		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			new XElement("Config",
				new XElement("GamepadSchemeName", GamepadSchemeName),
				new XElement("ZoomMultiplier", ZoomMultiplier),
				new XElement("UIOpacity", UIOpacity),
				new XElement("UIBkOpacity", UIBkOpacity),
				new XElement("ExperimentalMode", ExperimentalMode),
				Items("ControlsGeneral", ControlsGeneral),
				Items("ControlsButtons", ControlsButtons),
				Items("ControllerBindings", ControllerBindings)).Save(FilePath);
		}

		private static XElement Items(string name, Dictionary<string, string> items)
		{
			return new XElement(name, items.Select(i => new XElement("Item", new XAttribute("Key", i.Key), new XAttribute("Value", i.Value ?? string.Empty))));
		}
	}
}
