// Stand-in for the game's random-cargo component: fills its entity's inventory with the items of the container type
// that the entity's definition names, each in a random amount between the item's bounds.
using System;
using Sandbox.Definitions;
using Sandbox.Game.Entities;
using VRage;
using VRage.Game;
using VRage.Game.Components;
using VRage.Game.Components.Interfaces;

namespace Sandbox.Game.EntityComponents
{
	public class MyRandomCargoEntityComponent : MyEntityComponentBase, IMyRandomCargoEntityComponent
	{
		private static readonly Random m_random = new Random();

		private readonly MyDefinitionId m_definitionId;

		public MyRandomCargoEntityComponent(MyDefinitionId definitionId)
		{
			m_definitionId = definitionId;
		}

		public void SpawnRandomCargo()
		{
			var definition = MyDefinitionManager.Static.GetDefinition<MyForageableDefinition>(m_definitionId);
			var containerType = MyDefinitionManager.Static.GetDefinition<MyContainerTypeDefinition>(new MyDefinitionId(typeof(MyObjectBuilder_ContainerTypeDefinition), definition.ContainerType));
			MyInventory inventory = Entity.GetInventory();
			foreach (MyContainerTypeDefinition.ContainerTypeItem item in containerType.Items)
			{
				MyFixedPoint amount = m_random.Next((int)item.AmountMin, (int)item.AmountMax + 1);
				var builder = (MyObjectBuilder_PhysicalObject)Activator.CreateInstance(item.DefinitionId.TypeId);
				builder.SubtypeName = item.DefinitionId.SubtypeName;
				inventory.AddItems(amount, builder);
			}
		}
	}
}
