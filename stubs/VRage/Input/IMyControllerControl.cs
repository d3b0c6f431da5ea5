// Stand-in for the engine's gamepad binding: one control id of a context and the input bound to it.
using System;
using VRage.Utils;

namespace VRage.Input
{
	public interface IMyControllerControl
	{
		MyStringId Context { get; }

		MyStringId ControlId { get; }

		Func<bool> Condition { get; }
	}
}
