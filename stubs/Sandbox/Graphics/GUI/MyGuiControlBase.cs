// Stand-in for the game's base control: keeps its values; nothing is drawn.
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlBase
	{
		public static bool DEBUG_CONTROL_BORDERS;

		public MyGuiControlBase(Vector2? position = null, Vector2? size = null, Vector4? colorMask = null, string toolTip = null)
		{
			Position = position ?? Vector2.Zero;
			Size = size ?? Vector2.Zero;
		}

		public string Name { get; set; }

		public Vector2 Position { get; set; }

		public Vector2 Size { get; set; }

		public bool Visible { get; set; } = true;

		public bool Enabled { get; set; } = true;

		public object UserData { get; set; }

		public VRage.Utils.MyStringId GamepadHelpTextId { get; set; }
	}
}
