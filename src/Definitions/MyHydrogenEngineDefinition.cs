/*
 * Ties MyHydrogenEngineDefinition, a gas-fueled power producer definition, to its Sandbox.Common
 * object builder and gives it a factory.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_HydrogenEngineDefinition), null)]
	public partial class MyHydrogenEngineDefinition : MyGasFueledPowerProducerDefinition
	{
		/// <summary>
		/// Both explicit interface implementations create the engine subclass, so the object keeps
		/// that type through either interface.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyHydrogenEngineDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyHydrogenEngineDefinition();
			}

			MyHydrogenEngineDefinition VRage.Network.IActivator<MyHydrogenEngineDefinition>.CreateInstance()
			{
				return new MyHydrogenEngineDefinition();
			}
		}
	}
}
