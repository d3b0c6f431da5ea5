/*
 * Maps MyObjectBuilder_FueledPowerProducerDefinition to MyFueledPowerProducerDefinition, which
 * extends MyPowerProducerDefinition, and provides a factory.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_FueledPowerProducerDefinition), null)]
	public partial class MyFueledPowerProducerDefinition : MyPowerProducerDefinition
	{
		private class InstanceActivator : IActivator, IActivator<MyFueledPowerProducerDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyFueledPowerProducerDefinition();
			}

			/// <summary>
			/// The generic method returns the concrete type, while the non-generic one above
			/// returns it as object.
			/// </summary>
			MyFueledPowerProducerDefinition IActivator<MyFueledPowerProducerDefinition>.CreateInstance()
			{
				return new MyFueledPowerProducerDefinition();
			}
		}
	}
}
