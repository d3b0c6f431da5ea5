/*
 * Binds MyJumpDriveDefinition, a functional block definition, to
 * MyObjectBuilder_JumpDriveDefinition and supplies a factory.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_JumpDriveDefinition), null)]
	public partial class MyJumpDriveDefinition : MyFunctionalBlockDefinition
	{
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyJumpDriveDefinition>
		{
			public InstanceActivator()
			{
			}

			/// <summary>
			/// Returns a new jump drive definition as object, and the typed method does the same
			/// without the cast.
			/// </summary>
			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyJumpDriveDefinition();
			}

			MyJumpDriveDefinition VRage.Network.IActivator<MyJumpDriveDefinition>.CreateInstance()
			{
				return new MyJumpDriveDefinition();
			}
		}
	}
}
