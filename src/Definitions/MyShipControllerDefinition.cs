using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	/// <summary>
	/// A ship controller block's definition, as the block definition loads it.
	/// </summary>
	[MyDefinitionType(typeof(MyObjectBuilder_ShipControllerDefinition))]
	public class MyShipControllerDefinition : MyCubeBlockDefinition
	{
		private class MyShipControllerDefinitionActivator : IActivator, IActivator<MyShipControllerDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyShipControllerDefinition();
			}

			MyShipControllerDefinition IActivator<MyShipControllerDefinition>.CreateInstance()
			{
				return new MyShipControllerDefinition();
			}
		}
	}
}
