/*
 * Registers MyGravityGeneratorDefinition, which extends MyGravityGeneratorBaseDefinition, for its
 * Sandbox.Common object builder and supplies an activator.
 */
using VRage.Game;
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_GravityGeneratorDefinition), null)]
	public partial class MyGravityGeneratorDefinition : MyGravityGeneratorBaseDefinition
	{
		/// <summary>
		/// Each explicit CreateInstance returns a new MyGravityGeneratorDefinition, so the object
		/// has the derived type whichever interface is used.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyGravityGeneratorDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyGravityGeneratorDefinition();
			}

			MyGravityGeneratorDefinition VRage.Network.IActivator<MyGravityGeneratorDefinition>.CreateInstance()
			{
				return new MyGravityGeneratorDefinition();
			}
		}
	}
}
