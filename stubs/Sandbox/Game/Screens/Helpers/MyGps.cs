// Stand-in for the game's GPS marker: its name, place and look; the hash comes from its name and place.
using System;
using System.Globalization;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Game.Screens.Helpers
{
	public class MyGps
	{
		public string Name { get; set; }

		public string Description { get; set; }

		public Vector3D Coords { get; set; }

		public bool ShowOnHud { get; set; }

		public bool AlwaysVisible { get; set; }

		public Color GPSColor { get; set; }

		public TimeSpan? DiscardAt { get; set; }

		public int Hash { get; private set; }

		public void UpdateHash()
		{
			Hash = HashCode.Combine(Name, Coords.X, Coords.Y, Coords.Z);
		}

		public void ToClipboard()
		{
			MyClipboardHelper.SetClipboard(ToString());
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "GPS:{0}:{1:R}:{2:R}:{3:R}:", Name, Coords.X, Coords.Y, Coords.Z);
		}
	}
}
