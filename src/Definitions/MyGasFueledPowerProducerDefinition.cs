/*
 * Ties MyGasFueledPowerProducerDefinition, a fueled power producer definition, to its object
 * builder and supplies an activator.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_GasFueledPowerProducerDefinition), null)]
	public partial class MyGasFueledPowerProducerDefinition : MyFueledPowerProducerDefinition
	{
		/// <summary>
		/// Stateless, and every CreateInstance call through either interface returns a separate new
		/// object.
		/// </summary>
		private class InstanceActivator : IActivator, IActivator<MyGasFueledPowerProducerDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyGasFueledPowerProducerDefinition();
			}

			MyGasFueledPowerProducerDefinition IActivator<MyGasFueledPowerProducerDefinition>.CreateInstance()
			{
				return new MyGasFueledPowerProducerDefinition();
			}
		}
	}
}
