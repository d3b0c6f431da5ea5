// Stand-in for the game's planet entity: where it is.
using VRage.Game.Components;

namespace Sandbox.Game.Entities
{
	public class MyPlanet
	{
		public MyPositionComponentBase PositionComp { get; } = new MyPositionComponentBase();
	}
}
