/*
 * Registers MyFunctionalBlockDefinition, derived from MyCubeBlockDefinition and the base of the
 * door, gyro and jump drive definitions among others, for its object builder with a factory.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_FunctionalBlockDefinition), null)]
	public partial class MyFunctionalBlockDefinition : MyCubeBlockDefinition
	{
		/// <summary>
		/// Creates the base type itself, never one of its subclasses.
		/// </summary>
		private class InstanceActivator : IActivator, IActivator<MyFunctionalBlockDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyFunctionalBlockDefinition();
			}

			MyFunctionalBlockDefinition IActivator<MyFunctionalBlockDefinition>.CreateInstance()
			{
				return new MyFunctionalBlockDefinition();
			}
		}
	}
}
