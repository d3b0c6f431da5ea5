/*
 * Registers MyEventControllerBlockDefinition, a functional block definition, for the
 * Sandbox.Common event controller object builder and gives it a factory.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_EventControllerBlockDefinition), null)]
	public partial class MyEventControllerBlockDefinition : MyFunctionalBlockDefinition
	{
		/// <summary>
		/// The activator is private and stateless, and each of its two explicit methods creates one
		/// new definition per call.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyEventControllerBlockDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyEventControllerBlockDefinition();
			}

			MyEventControllerBlockDefinition VRage.Network.IActivator<MyEventControllerBlockDefinition>.CreateInstance()
			{
				return new MyEventControllerBlockDefinition();
			}
		}
	}
}
