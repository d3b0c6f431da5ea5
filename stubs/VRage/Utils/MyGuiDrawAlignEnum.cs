// Stand-in for the engine's alignment of a drawn control or text.
namespace VRage.Utils
{
	public enum MyGuiDrawAlignEnum
	{
		HORISONTAL_LEFT_AND_VERTICAL_CENTER,
		HORISONTAL_CENTER_AND_VERTICAL_CENTER,
		HORISONTAL_RIGHT_AND_VERTICAL_BOTTOM
	}
}
