/*
 * Ties MyGravityGeneratorSphereDefinition, a sibling of MyGravityGeneratorDefinition under the
 * same base, to its object builder and provides a factory.
 */
using VRage.Game;
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_GravityGeneratorSphereDefinition), null)]
	public partial class MyGravityGeneratorSphereDefinition : MyGravityGeneratorBaseDefinition
	{
		/// <summary>
		/// Stateless private activator whose two methods each construct a new sphere generator
		/// definition per call and keep nothing.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyGravityGeneratorSphereDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyGravityGeneratorSphereDefinition();
			}

			MyGravityGeneratorSphereDefinition VRage.Network.IActivator<MyGravityGeneratorSphereDefinition>.CreateInstance()
			{
				return new MyGravityGeneratorSphereDefinition();
			}
		}
	}
}
