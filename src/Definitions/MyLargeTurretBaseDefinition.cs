/*
 * Registers MyLargeTurretBaseDefinition, which extends MyWeaponBlockDefinition, for its object
 * builder and provides an activator.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_LargeTurretBaseDefinition), null)]
	public partial class MyLargeTurretBaseDefinition : MyWeaponBlockDefinition
	{
		/// <summary>
		/// Creates the turret base type itself through either explicit interface method, one new
		/// object per call.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyLargeTurretBaseDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyLargeTurretBaseDefinition();
			}

			MyLargeTurretBaseDefinition VRage.Network.IActivator<MyLargeTurretBaseDefinition>.CreateInstance()
			{
				return new MyLargeTurretBaseDefinition();
			}
		}
	}
}
