// Stand-in for a character component that carries one survival buff: its name, level and value as the world sets them.
using VRage.Game.Components;
using VRage.Game.ModAPI;
using VRage.Utils;

namespace Sandbox.Game.Entities.Character.Components
{
	public class MySurvivalBuffComponent : MyComponentBase, IMySurvivalBuff
	{
		public int Level { get; set; }

		public MyStringId NameId { get; set; }

		public string Value { get; set; }

		public string GetCurrentBuffValueString()
		{
			return Value;
		}
	}
}
