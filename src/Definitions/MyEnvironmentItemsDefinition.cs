/*
 * Links MyEnvironmentItemsDefinition to its object builder through the type attribute and adds a
 * factory that builds blank instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_EnvironmentItemsDefinition), null)]
	public partial class MyEnvironmentItemsDefinition : MyDefinitionBase
	{
		/// <summary>
		/// Both CreateInstance methods use the parameterless constructor and share no state between
		/// calls.
		/// </summary>
		private class InstanceActivator : IActivator, IActivator<MyEnvironmentItemsDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyEnvironmentItemsDefinition();
			}

			MyEnvironmentItemsDefinition IActivator<MyEnvironmentItemsDefinition>.CreateInstance()
			{
				return new MyEnvironmentItemsDefinition();
			}
		}
	}
}
