/*
 * Binds MyGravityGeneratorBaseDefinition, a functional block definition and the base of the flat
 * and sphere generator definitions, to its object builder with a factory.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_GravityGeneratorBaseDefinition), null)]
	public partial class MyGravityGeneratorBaseDefinition : MyFunctionalBlockDefinition
	{
		/// <summary>
		/// Creates the base type itself, since each subclass has its own activator.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyGravityGeneratorBaseDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyGravityGeneratorBaseDefinition();
			}

			MyGravityGeneratorBaseDefinition VRage.Network.IActivator<MyGravityGeneratorBaseDefinition>.CreateInstance()
			{
				return new MyGravityGeneratorBaseDefinition();
			}
		}
	}
}
