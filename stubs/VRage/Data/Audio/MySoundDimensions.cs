// Stand-in for the engine's sound kinds: positional or not.
namespace VRage.Data.Audio
{
	public enum MySoundDimensions
	{
		D2,
		D3,
	}
}
