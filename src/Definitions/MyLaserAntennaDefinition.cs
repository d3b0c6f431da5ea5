/*
 * Binds MyLaserAntennaDefinition, a functional block definition, to
 * MyObjectBuilder_LaserAntennaDefinition and supplies an instance factory.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_LaserAntennaDefinition), null)]
	public partial class MyLaserAntennaDefinition : MyFunctionalBlockDefinition
	{
		/// <summary>
		/// Stateless activator whose two explicit CreateInstance methods return a newly constructed
		/// definition and keep nothing.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyLaserAntennaDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyLaserAntennaDefinition();
			}

			MyLaserAntennaDefinition VRage.Network.IActivator<MyLaserAntennaDefinition>.CreateInstance()
			{
				return new MyLaserAntennaDefinition();
			}
		}
	}
}
