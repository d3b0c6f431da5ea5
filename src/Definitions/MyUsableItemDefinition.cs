using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	/// <summary>
	/// A usable item's definition, as the physical item definition loads it.
	/// </summary>
	[MyDefinitionType(typeof(MyObjectBuilder_UsableItemDefinition))]
	public class MyUsableItemDefinition : MyPhysicalItemDefinition
	{
		private class MyUsableItemDefinitionActivator : IActivator, IActivator<MyUsableItemDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyUsableItemDefinition();
			}

			MyUsableItemDefinition IActivator<MyUsableItemDefinition>.CreateInstance()
			{
				return new MyUsableItemDefinition();
			}
		}
	}
}
