// Stand-in for the mod API's functional block: its components.
using VRage.Game.Components;

namespace Sandbox.ModAPI
{
	public interface IMyFunctionalBlock
	{
		MyEntityComponentContainer Components { get; }
	}
}
