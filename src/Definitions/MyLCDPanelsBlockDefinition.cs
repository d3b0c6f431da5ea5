/*
 * Registers MyLCDPanelsBlockDefinition, a functional block definition, for its Sandbox.Common
 * object builder and gives it an instance factory.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_LCDPanelsBlockDefinition), null)]
	public partial class MyLCDPanelsBlockDefinition : MyFunctionalBlockDefinition
	{
		/// <summary>
		/// Each of the two explicit CreateInstance methods returns a newly constructed definition,
		/// and none is cached.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyLCDPanelsBlockDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyLCDPanelsBlockDefinition();
			}

			MyLCDPanelsBlockDefinition VRage.Network.IActivator<MyLCDPanelsBlockDefinition>.CreateInstance()
			{
				return new MyLCDPanelsBlockDefinition();
			}
		}
	}
}
