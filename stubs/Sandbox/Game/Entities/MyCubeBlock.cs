// Stand-in for the game's cube block entity: the grid it sits on and its name.
using VRage.Game.Entity;

namespace Sandbox.Game.Entities
{
	public class MyCubeBlock : MyEntity
	{
		public MyCubeGrid CubeGrid { get; set; }

		public string DisplayNameText => DisplayName;
	}
}
