/*
 * Maps MyObjectBuilder_EnvironmentItemDefinition to MyEnvironmentItemDefinition, a physical model
 * definition, and supplies its instance factory.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_EnvironmentItemDefinition), null)]
	public partial class MyEnvironmentItemDefinition : MyPhysicalModelDefinition
	{
		private class InstanceActivator : IActivator, IActivator<MyEnvironmentItemDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyEnvironmentItemDefinition();
			}

			/// <summary>
			/// The generic variant returns MyEnvironmentItemDefinition directly, which spares
			/// callers a cast.
			/// </summary>
			MyEnvironmentItemDefinition IActivator<MyEnvironmentItemDefinition>.CreateInstance()
			{
				return new MyEnvironmentItemDefinition();
			}
		}
	}
}
