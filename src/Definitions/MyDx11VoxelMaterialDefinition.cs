/*
 * Ties MyDx11VoxelMaterialDefinition, which extends MyVoxelMaterialDefinition, to its object
 * builder and supplies a factory for new instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_Dx11VoxelMaterialDefinition), null)]
	public partial class MyDx11VoxelMaterialDefinition : MyVoxelMaterialDefinition
	{
		private class InstanceActivator : IActivator, IActivator<MyDx11VoxelMaterialDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyDx11VoxelMaterialDefinition();
			}

			/// <summary>
			/// Returns the derived type, so a caller using the generic interface needs no cast.
			/// </summary>
			MyDx11VoxelMaterialDefinition IActivator<MyDx11VoxelMaterialDefinition>.CreateInstance()
			{
				return new MyDx11VoxelMaterialDefinition();
			}
		}
	}
}
