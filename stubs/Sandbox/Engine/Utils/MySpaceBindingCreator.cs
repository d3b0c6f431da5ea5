// Stand-in for the game's input contexts and default gamepad bindings: the contexts and controls that the code
// names, each on a plain button.
using Sandbox.Game;
using VRage.Input;
using VRage.Utils;

namespace Sandbox.Engine.Utils
{
	public static class MySpaceBindingCreator
	{
		public static readonly MyStringId CX_BASE = MyStringId.GetOrCompute("CX_BASE");
		public static readonly MyStringId CX_CHARACTER = MyStringId.GetOrCompute("CX_CHARACTER");
		public static readonly MyStringId CX_GUI = MyControllerHelper.CX_GUI;

		/// <summary>
		/// Replaces every binding with the defaults.
		/// </summary>
		public static void CreateBindingDefault()
		{
			MyControllerHelper.ClearContexts();
			MyControllerHelper.AddControl(CX_GUI, MyControlsGUI.CANCEL, MyJoystickButtonsEnum.J02);
			MyControllerHelper.AddControl(CX_GUI, MyControlsGUI.BUTTON_X, MyJoystickButtonsEnum.J03);
			MyControllerHelper.AddControl(CX_GUI, MyControlsGUI.BUTTON_Y, MyJoystickButtonsEnum.J04);
			MyControllerHelper.AddControl(CX_BASE, MyControlsSpace.USE, MyJoystickButtonsEnum.J01);
		}
	}
}
