/*
 * Binds MyGasTankDefinition, which extends MyProductionBlockDefinition, to its Sandbox.Common
 * object builder and gives it a factory.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_GasTankDefinition), null)]
	public partial class MyGasTankDefinition : MyProductionBlockDefinition
	{
		/// <summary>
		/// Each explicit CreateInstance constructs one new gas tank definition per call.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyGasTankDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyGasTankDefinition();
			}

			MyGasTankDefinition VRage.Network.IActivator<MyGasTankDefinition>.CreateInstance()
			{
				return new MyGasTankDefinition();
			}
		}
	}
}
