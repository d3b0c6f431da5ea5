// Stand-in for the farm plot block's logic (the block is not rebuilt): plants whitelisted seeds from its
// inventory, grows them over game time and gives its crop at harvest; each request answers at once.
using System;
using System.Collections.Generic;
using Sandbox.Game.Screens.ViewModels;
using Sandbox.Game.World;
using VRage;
using VRage.Game;
using VRage.Game.ModAPI;

namespace Sandbox.Game.Entities
{
	public class MyFarmPlotLogic : IMyFarmPlotLogicViewModel
	{
		private readonly MyInventory m_inventory;
		private readonly HashSet<string> m_seedWhitelist;
		private readonly TimeSpan m_growTime;
		private MyDefinitionId? m_plantedSeed;
		private TimeSpan m_plantedAt;

		/// <summary>
		/// The whitelist, seed count, output and grow time are what the block's definition would give.
		/// </summary>
		public MyFarmPlotLogic(MyInventory inventory, IEnumerable<string> seedWhitelist, int amountOfSeedsRequired, MyDefinitionId outputItem, MyFixedPoint outputItemAmount, TimeSpan growTime)
		{
			m_inventory = inventory;
			m_seedWhitelist = new HashSet<string>(seedWhitelist);
			AmountOfSeedsRequired = amountOfSeedsRequired;
			OutputItem = outputItem;
			OutputItemAmount = outputItemAmount;
			m_growTime = growTime;
		}

		public event Action<bool> OnPlantResult;

		public event Action<bool> OnHarvestResult;

		public bool IsPlantPlanted => m_plantedSeed.HasValue;

		// Nothing here harms a plant: it lives while it is in the plot.
		public bool IsAlive => IsPlantPlanted;

		public bool IsPlantFullyGrown => IsPlantPlanted && GrowthProgress >= 1f;

		public MyDefinitionId OutputItem { get; }

		public MyFixedPoint OutputItemAmount { get; }

		public int AmountOfSeedsRequired { get; }

		private float GrowthProgress => (float)Math.Min(1.0, (MySession.Static.ElapsedGameTime - m_plantedAt).TotalSeconds / m_growTime.TotalSeconds);

		public string GetDetailedInfoWithoutRequiredInput()
		{
			if (!IsPlantPlanted)
				return "Empty";
			return m_plantedSeed.Value.SubtypeName + ": " + (int)(GrowthProgress * 100f) + "% grown";
		}

		public bool IsSeedItemWhitelisted(IMyInventoryItem inventoryItem)
		{
			return m_seedWhitelist.Contains(inventoryItem.Content.SubtypeName);
		}

		public void RequestPlantSeed(MyDefinitionId seedItemDefinitionId)
		{
			RequestPlantSeed(m_inventory.GetItems().Find(i => i.GetDefinitionId() == seedItemDefinitionId));
		}

		/// <summary>
		/// Takes the seeds out of the stack and starts the plant, if the plot is empty and the stack
		/// is whitelisted and holds enough.
		/// </summary>
		public void RequestPlantSeed(IMyInventoryItem inventoryItem)
		{
			MyPhysicalInventoryItem item = m_inventory.GetItems().Find(i => i.ItemId == inventoryItem?.ItemId);
			bool success = !IsPlantPlanted && item != null && IsSeedItemWhitelisted(item) && item.Amount >= AmountOfSeedsRequired;
			if (success)
			{
				MyDefinitionId seed = item.GetDefinitionId();
				m_inventory.RemoveItems(item.ItemId, AmountOfSeedsRequired);
				m_plantedSeed = seed;
				m_plantedAt = MySession.Static.ElapsedGameTime;
			}
			OnPlantResult?.Invoke(success);
		}

		/// <summary>
		/// A grown plant gives its crop into the inventory, if it fits, and leaves the plot empty.
		/// </summary>
		public void RequestHarvest(bool removeDeadPlant)
		{
			bool success = IsPlantFullyGrown && m_inventory.CanItemsBeAdded(OutputItemAmount, OutputItem);
			if (success)
			{
				var crop = (MyObjectBuilder_PhysicalObject)Activator.CreateInstance(OutputItem.TypeId);
				crop.SubtypeName = OutputItem.SubtypeName;
				m_inventory.AddItems(OutputItemAmount, crop);
				m_plantedSeed = null;
			}
			OnHarvestResult?.Invoke(success);
		}

		public void RequestRemovePlant(bool playEffects = true)
		{
			m_plantedSeed = null;
		}
	}
}
