/*
 * Registers MyGyroDefinition, a functional block definition, for the Sandbox.Common gyro object
 * builder and gives it an activator.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_GyroDefinition), null)]
	public partial class MyGyroDefinition : MyFunctionalBlockDefinition
	{
		/// <summary>
		/// The two explicit methods differ only in their declared return type.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyGyroDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyGyroDefinition();
			}

			MyGyroDefinition VRage.Network.IActivator<MyGyroDefinition>.CreateInstance()
			{
				return new MyGyroDefinition();
			}
		}
	}
}
