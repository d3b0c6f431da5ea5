// Stand-in for the engine's grid size.
namespace VRage.Game
{
	public enum MyCubeSize : byte
	{
		Large,
		Small
	}
}
