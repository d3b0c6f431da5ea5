/*
 * Registers MyFlightMovementBlockDefinition, a functional block definition, for its Sandbox.Common
 * object builder and gives it an activator.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_FlightMovementBlockDefinition), null)]
	public partial class MyFlightMovementBlockDefinition : MyFunctionalBlockDefinition
	{
		/// <summary>
		/// Explicit implementations of both IActivator interfaces, where each CreateInstance
		/// constructs one new definition and keeps no reference to it.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyFlightMovementBlockDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyFlightMovementBlockDefinition();
			}

			MyFlightMovementBlockDefinition VRage.Network.IActivator<MyFlightMovementBlockDefinition>.CreateInstance()
			{
				return new MyFlightMovementBlockDefinition();
			}
		}
	}
}
