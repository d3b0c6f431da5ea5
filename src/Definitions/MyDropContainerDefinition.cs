/*
 * Maps MyObjectBuilder_DropContainerDefinition to MyDropContainerDefinition and provides an
 * activator that creates instances without arguments.
 */
using VRage.Game;
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_DropContainerDefinition), null)]
	public partial class MyDropContainerDefinition : MyDefinitionBase
	{
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyDropContainerDefinition>
		{
			public InstanceActivator()
			{
			}

			/// <summary>
			/// The untyped method returns the same kind of object as the typed one, declared as
			/// object, and neither method keeps a reference to it.
			/// </summary>
			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyDropContainerDefinition();
			}

			MyDropContainerDefinition VRage.Network.IActivator<MyDropContainerDefinition>.CreateInstance()
			{
				return new MyDropContainerDefinition();
			}
		}
	}
}
