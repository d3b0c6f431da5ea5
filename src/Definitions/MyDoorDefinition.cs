/*
 * Registers MyDoorDefinition, a functional block definition, under MyObjectBuilder_DoorDefinition
 * and gives it a parameterless factory.
 */
using VRage.Game;
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_DoorDefinition), null)]
	public partial class MyDoorDefinition : MyFunctionalBlockDefinition
	{
		/// <summary>
		/// Implemented explicitly, so the two CreateInstance methods can be called only through the
		/// IActivator interfaces.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyDoorDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyDoorDefinition();
			}

			MyDoorDefinition VRage.Network.IActivator<MyDoorDefinition>.CreateInstance()
			{
				return new MyDoorDefinition();
			}
		}
	}
}
