// Stand-in for the mod API's repair outcome.
namespace Sandbox.ModAPI
{
	public enum RepairResult
	{
		SUCCESS,
		ERROR_GRID_STATE_CHANGED,
		ERROR_NOT_ENOUGH_MONEY,
		ERROR_NOT_ENOUGH_PCU
	}
}
