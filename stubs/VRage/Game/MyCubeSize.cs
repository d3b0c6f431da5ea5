// Stand-in for the engine's grid sizes.
namespace VRage.Game
{
	public enum MyCubeSize : byte
	{
		Large = 0,
		Small = 1,
	}
}
