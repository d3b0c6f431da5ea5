/*
 * Registers MyExtendedPistonBaseDefinition, which extends MyPistonBaseDefinition, for its own
 * object builder and adds an activator.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_ExtendedPistonBaseDefinition), null)]
	public partial class MyExtendedPistonBaseDefinition : MyPistonBaseDefinition
	{
		/// <summary>
		/// Creates the extended type, not the piston base, so the instance carries the subclass
		/// whichever interface is used.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyExtendedPistonBaseDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyExtendedPistonBaseDefinition();
			}

			MyExtendedPistonBaseDefinition VRage.Network.IActivator<MyExtendedPistonBaseDefinition>.CreateInstance()
			{
				return new MyExtendedPistonBaseDefinition();
			}
		}
	}
}
