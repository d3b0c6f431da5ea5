// Stand-in for the mod API's faction station interface.
namespace VRage.Game.ModAPI
{
	public interface IMyFactionStation
	{
	}
}
