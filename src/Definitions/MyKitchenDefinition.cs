/*
 * Maps the Sandbox.Common kitchen object builder to MyKitchenDefinition, a functional block
 * definition, and adds an activator.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_KitchenDefinition), null)]
	public partial class MyKitchenDefinition : MyFunctionalBlockDefinition
	{
		/// <summary>
		/// Stateless, and both explicit methods construct a fresh definition per call.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyKitchenDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyKitchenDefinition();
			}

			MyKitchenDefinition VRage.Network.IActivator<MyKitchenDefinition>.CreateInstance()
			{
				return new MyKitchenDefinition();
			}
		}
	}
}
