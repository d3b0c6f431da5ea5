/*
 * Binds the internal MyFracturedBlockDefinition, a cube block definition, to its object builder
 * and supplies an instance factory.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_FracturedBlockDefinition), null)]
	internal partial class MyFracturedBlockDefinition : MyCubeBlockDefinition
	{
		/// <summary>
		/// Both methods return a newly constructed fractured block definition on each call.
		/// </summary>
		private class InstanceActivator : IActivator, IActivator<MyFracturedBlockDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyFracturedBlockDefinition();
			}

			MyFracturedBlockDefinition IActivator<MyFracturedBlockDefinition>.CreateInstance()
			{
				return new MyFracturedBlockDefinition();
			}
		}
	}
}
