/*
 * Links MyGlobalEventDefinition to MyObjectBuilder_GlobalEventDefinition and supplies a factory
 * that builds new instances.
 */
using VRage.Game;
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_GlobalEventDefinition), null)]
	public partial class MyGlobalEventDefinition : MyDefinitionBase
	{
		/// <summary>
		/// Holds no state, and both interface methods simply construct and return a new definition.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyGlobalEventDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyGlobalEventDefinition();
			}

			MyGlobalEventDefinition VRage.Network.IActivator<MyGlobalEventDefinition>.CreateInstance()
			{
				return new MyGlobalEventDefinition();
			}
		}
	}
}
