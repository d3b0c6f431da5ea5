using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	/// <summary>
	/// The bag that holds what did not fit into an inventory: the container definition it is created from and its health.
	/// </summary>
	[MyDefinitionType(typeof(MyObjectBuilder_LootBagDefinition))]
	public class MyLootBagDefinition : MyDefinitionBase
	{
		private class MyLootBagDefinitionActivator : IActivator, IActivator<MyLootBagDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyLootBagDefinition();
			}

			MyLootBagDefinition IActivator<MyLootBagDefinition>.CreateInstance()
			{
				return new MyLootBagDefinition();
			}
		}

		public MyDefinitionId ContainerDefinition;
		public float Health;

		protected override void Init(MyObjectBuilder_DefinitionBase builder)
		{
			base.Init(builder);
			var ob = (MyObjectBuilder_LootBagDefinition)builder;
			ContainerDefinition = ob.ContainerDefinition;
			Health = ob.Health;
		}
	}
}
