// Stand-in for the engine's input enums: gamepad buttons and axes, keyboard keys and control states.
namespace VRage.Input
{
	public enum MyJoystickButtonsEnum
	{
		None,
		J01,
		J02,
		J03,
		J04,
		J05,
		J06,
		J07,
		J08,
		J09,
		J10,
		J11,
		J12
	}

	public enum MyJoystickAxesEnum
	{
		None,
		Xpos,
		Xneg,
		Ypos,
		Yneg,
		Zpos,
		Zneg,
		RotationXpos,
		RotationXneg,
		RotationYpos,
		RotationYneg
	}

	public enum MyKeys
	{
		None = 0,
		Escape = 27
	}

	public enum MyControlStateType
	{
		NEW_PRESSED,
		PRESSED
	}
}
