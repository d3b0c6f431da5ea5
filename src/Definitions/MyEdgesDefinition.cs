/*
 * Links MyEdgesDefinition to MyObjectBuilder_EdgesDefinition and adds a private activator that
 * constructs empty definitions.
 */
using VRage.Game;
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_EdgesDefinition), null)]
	public partial class MyEdgesDefinition : MyDefinitionBase
	{
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyEdgesDefinition>
		{
			public InstanceActivator()
			{
			}

			/// <summary>
			/// Every call allocates a fresh MyEdgesDefinition, so callers never get the same object
			/// twice.
			/// </summary>
			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyEdgesDefinition();
			}

			MyEdgesDefinition VRage.Network.IActivator<MyEdgesDefinition>.CreateInstance()
			{
				return new MyEdgesDefinition();
			}
		}
	}
}
