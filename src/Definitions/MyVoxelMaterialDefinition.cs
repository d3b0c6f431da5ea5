using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	/// <summary>
	/// A voxel material's definition; only the base definition's data is read.
	/// </summary>
	[MyDefinitionType(typeof(MyObjectBuilder_VoxelMaterialDefinition))]
	public class MyVoxelMaterialDefinition : MyDefinitionBase
	{
		private class MyVoxelMaterialDefinitionActivator : IActivator, IActivator<MyVoxelMaterialDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyVoxelMaterialDefinition();
			}

			MyVoxelMaterialDefinition IActivator<MyVoxelMaterialDefinition>.CreateInstance()
			{
				return new MyVoxelMaterialDefinition();
			}
		}
	}
}
