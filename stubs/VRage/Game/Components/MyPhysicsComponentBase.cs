// Stand-in for the engine's physics component: no simulation.
namespace VRage.Game.Components
{
	public abstract class MyPhysicsComponentBase : MyEntityComponentBase
	{
		public bool Enabled { get; set; }
	}
}
