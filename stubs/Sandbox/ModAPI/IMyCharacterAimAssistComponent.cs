// Stand-in for the mod API's aim-assist component interface.
namespace Sandbox.ModAPI
{
	public interface IMyCharacterAimAssistComponent
	{
	}
}
