// Stand-in for the engine's kinds of gamepad scheme.
namespace VRage.Game.ObjectBuilders.Definitions
{
	public enum ControlScheme
	{
		Gamepad,
		Joystick
	}
}
