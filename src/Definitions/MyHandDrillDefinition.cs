/*
 * Binds MyHandDrillDefinition, which extends MyEngineerToolBaseDefinition, to its object builder
 * and supplies a parameterless factory.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_HandDrillDefinition), null)]
	public partial class MyHandDrillDefinition : MyEngineerToolBaseDefinition
	{
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyHandDrillDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyHandDrillDefinition();
			}

			/// <summary>
			/// Returns the drill type directly, and each call allocates a new object.
			/// </summary>
			MyHandDrillDefinition VRage.Network.IActivator<MyHandDrillDefinition>.CreateInstance()
			{
				return new MyHandDrillDefinition();
			}
		}
	}
}
