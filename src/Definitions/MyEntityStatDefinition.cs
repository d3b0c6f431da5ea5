/*
 * Registers MyEntityStatDefinition under MyObjectBuilder_EntityStatDefinition with a private
 * activator for construction without arguments.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_EntityStatDefinition), null)]
	public partial class MyEntityStatDefinition : MyDefinitionBase
	{
		private class InstanceActivator : IActivator, IActivator<MyEntityStatDefinition>
		{
			public InstanceActivator()
			{
			}

			/// <summary>
			/// Returns a new object on every call, typed as object for the non-generic interface.
			/// </summary>
			object IActivator.CreateInstance()
			{
				return new MyEntityStatDefinition();
			}

			MyEntityStatDefinition IActivator<MyEntityStatDefinition>.CreateInstance()
			{
				return new MyEntityStatDefinition();
			}
		}
	}
}
