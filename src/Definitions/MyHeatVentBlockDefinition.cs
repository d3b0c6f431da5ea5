/*
 * Registers MyHeatVentBlockDefinition, a functional block definition, for its Sandbox.Common
 * object builder and supplies a factory.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_HeatVentBlockDefinition), null)]
	public partial class MyHeatVentBlockDefinition : MyFunctionalBlockDefinition
	{
		/// <summary>
		/// Private and stateless, and each CreateInstance builds one new definition with the
		/// parameterless constructor.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyHeatVentBlockDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyHeatVentBlockDefinition();
			}

			MyHeatVentBlockDefinition VRage.Network.IActivator<MyHeatVentBlockDefinition>.CreateInstance()
			{
				return new MyHeatVentBlockDefinition();
			}
		}
	}
}
