// Stand-in for the in-game scripting API's aim-assist component interface.
namespace Sandbox.ModAPI.Ingame
{
	public interface IMyCharacterAimAssistComponent
	{
	}
}
