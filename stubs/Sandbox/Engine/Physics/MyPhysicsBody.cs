// Stand-in for the engine's physics body: no simulation.
namespace Sandbox.Engine.Physics
{
	public class MyPhysicsBody
	{
	}
}
