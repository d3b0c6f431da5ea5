// Stand-in for the game's survival buff interface of a character component.
using VRage.Utils;

namespace VRage.Game.ModAPI
{
	public interface IMySurvivalBuff
	{
		int Level { get; }

		MyStringId NameId { get; }

		string GetCurrentBuffValueString();
	}
}
