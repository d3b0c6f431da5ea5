/*
 * Binds MyEngineerToolBaseDefinition, derived from MyHandItemDefinition, to its object builder and
 * provides a factory for new instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_EngineerToolBaseDefinition), null)]
	public partial class MyEngineerToolBaseDefinition : MyHandItemDefinition
	{
		/// <summary>
		/// Stateless, and both explicit interface methods return a newly constructed definition.
		/// </summary>
		private class InstanceActivator : IActivator, IActivator<MyEngineerToolBaseDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyEngineerToolBaseDefinition();
			}

			MyEngineerToolBaseDefinition IActivator<MyEngineerToolBaseDefinition>.CreateInstance()
			{
				return new MyEngineerToolBaseDefinition();
			}
		}
	}
}
