// Stand-in for the mod API's farm plot logic: what a plot holds and gives.
using VRage;
using VRage.Game;

namespace Sandbox.ModAPI.Ingame
{
	public interface IMyFarmPlotLogic
	{
		bool IsPlantPlanted { get; }

		bool IsAlive { get; }

		bool IsPlantFullyGrown { get; }

		MyDefinitionId OutputItem { get; }

		MyFixedPoint OutputItemAmount { get; }

		int AmountOfSeedsRequired { get; }

		string GetDetailedInfoWithoutRequiredInput();
	}
}
