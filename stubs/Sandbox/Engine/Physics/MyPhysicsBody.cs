// Stand-in for the engine's physics body: no simulation.
using Havok;
using VRage.Game.Components;
using VRage.ModAPI;
using VRageMath;

namespace Sandbox.Engine.Physics
{
	public class MyPhysicsBody : MyPhysicsComponentBase
	{
		public MyPhysicsBody(IMyEntity entity, RigidBodyFlag flags)
		{
		}

		/// <summary>
		/// Empty here, unlike the engine's, which builds a rigid body.
		/// </summary>
		public void CreateFromCollisionObject(HkShape shape, Vector3 center, MatrixD worldTransform)
		{
		}
	}

	public enum RigidBodyFlag
	{
		RBF_UNLOCKED_SPEEDS,
	}
}
