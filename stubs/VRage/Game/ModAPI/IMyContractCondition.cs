// Stand-in for the mod API's contract condition interface.
namespace VRage.Game.ModAPI
{
	public interface IMyContractCondition
	{
	}
}
