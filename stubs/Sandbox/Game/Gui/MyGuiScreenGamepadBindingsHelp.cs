// Stand-in for the game's screen that shows the bindings of a gamepad scheme; nothing is drawn.
using Sandbox.Definitions;
using Sandbox.Graphics.GUI;

namespace Sandbox.Game.Gui
{
	public class MyGuiScreenGamepadBindingsHelp : MyGuiScreenBase
	{
		public MyGuiScreenGamepadBindingsHelp(MyControllerSchemeDefinition scheme)
		{
			Scheme = scheme;
		}

		public MyControllerSchemeDefinition Scheme { get; }

		public override string GetFriendlyName()
		{
			return "MyGuiScreenGamepadBindingsHelp";
		}
	}
}
