using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	/// <summary>
	/// 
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
