/*
 * Maps the faction object builder to MyFactionDefinition and provides a private activator that
 * produces new instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_FactionDefinition), null)]
	public partial class MyFactionDefinition : MyDefinitionBase
	{
		private class InstanceActivator : IActivator, IActivator<MyFactionDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyFactionDefinition();
			}

			/// <summary>
			/// The typed method returns MyFactionDefinition, and each call yields a separate
			/// object.
			/// </summary>
			MyFactionDefinition IActivator<MyFactionDefinition>.CreateInstance()
			{
				return new MyFactionDefinition();
			}
		}
	}
}
