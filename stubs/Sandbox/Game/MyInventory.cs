// Stand-in for the game's inventory: items in memory, added, removed and counted for real; each change raises the events.
using System;
using System.Collections.Generic;
using System.Linq;
using Sandbox.Definitions;
using Sandbox.Game.World;
using VRage;
using VRage.Game;
using VRage.Game.Entity;
using VRage.Game.ModAPI;

namespace Sandbox.Game
{
	public class MyInventory : MyInventoryBase
	{
		private readonly List<MyPhysicalInventoryItem> m_items = new List<MyPhysicalInventoryItem>();
		private uint m_nextItemId;

		public event Action<MyInventoryBase, MyPhysicalInventoryItem, MyFixedPoint> InventoryContentChanged;

		public List<MyPhysicalInventoryItem> GetItems()
		{
			return m_items;
		}

		public MyFixedPoint GetItemAmount(MyDefinitionId contentId)
		{
			MyFixedPoint amount = 0;
			foreach (MyPhysicalInventoryItem item in m_items)
				if (item.Content.GetId() == contentId)
					amount += item.Amount;
			return amount;
		}

		public void AddItems(MyFixedPoint amount, MyObjectBuilder_PhysicalObject objectBuilder)
		{
			MyPhysicalInventoryItem item = m_items.FirstOrDefault(i => i.Content.GetId() == objectBuilder.GetId());
			if (item == null)
			{
				item = new MyPhysicalInventoryItem(amount, objectBuilder, m_nextItemId++);
				m_items.Add(item);
			}
			else
				item.Amount += amount;
			OnContentChanged(item, amount);
		}

		/// <summary>
		/// Removes up to the amount of the item type; returns what was removed.
		/// </summary>
		public MyFixedPoint RemoveItemsOfType(MyFixedPoint amount, MyDefinitionId contentId)
		{
			MyFixedPoint removed = 0;
			foreach (MyPhysicalInventoryItem item in m_items.Where(i => i.Content.GetId() == contentId).ToList())
			{
				removed += RemoveFromItem(item, amount - removed);
				if (removed >= amount)
					break;
			}
			return removed;
		}

		/// <summary>
		/// Takes up to the amount from the stack, drops the stack when it is empty; returns what was taken.
		/// </summary>
		private MyFixedPoint RemoveFromItem(MyPhysicalInventoryItem item, MyFixedPoint amount)
		{
			MyFixedPoint part = MyFixedPoint.Min(item.Amount, amount);
			item.Amount -= part;
			if (item.Amount <= 0)
				m_items.Remove(item);
			OnContentChanged(item, -part);
			return part;
		}

		private void OnContentChanged(MyPhysicalInventoryItem item, MyFixedPoint change)
		{
			InventoryContentChanged?.Invoke(this, item, change);
			RaiseContentsChanged();
		}

		public MyFixedPoint MaxVolume { get; set; } = MyFixedPoint.MaxValue;

		/// <summary>
		/// The items' amounts times the volumes that their definitions give.
		/// </summary>
		public MyFixedPoint CurrentVolume
		{
			get
			{
				MyFixedPoint volume = 0;
				foreach (MyPhysicalInventoryItem item in m_items)
					volume += GetItemVolume(item.Content.GetId()) * item.Amount;
				return volume;
			}
		}

		public bool IsCharacterOwner => MySession.Static?.LocalCharacter?.GetInventory() == this;

		public bool CanItemsBeAdded(MyFixedPoint amount, MyDefinitionId contentId)
		{
			return GetItemVolume(contentId) * amount <= MaxVolume - CurrentVolume;
		}

		/// <summary>
		/// Removes the amount (all when none is given) from the stack with the item id.
		/// </summary>
		public void RemoveItems(uint itemId, MyFixedPoint? amount = null)
		{
			MyPhysicalInventoryItem item = m_items.FirstOrDefault(i => i.ItemId == itemId);
			if (item != null)
				RemoveFromItem(item, amount ?? item.Amount);
		}

		public bool RemoveEntityOnEmpty { get; set; }

		public int GetItemsCount()
		{
			return m_items.Count;
		}

		/// <summary>
		/// Moves each item, or the whole units of it that fit into the destination's free volume; true when
		/// everything moved.
		/// </summary>
		public static bool TryTransferAll(MyInventory source, MyInventory destination)
		{
			bool all = true;
			foreach (MyPhysicalInventoryItem item in source.m_items.ToList())
			{
				MyDefinitionId id = item.Content.GetId();
				MyFixedPoint amount = item.Amount;
				MyFixedPoint unitVolume = GetItemVolume(id);
				MyFixedPoint free = destination.MaxVolume - destination.CurrentVolume;
				if (amount * unitVolume > free)
				{
					amount = (int)Math.Floor((double)free / (double)unitVolume);
					all = false;
				}
				if (amount <= 0)
					continue;
				source.RemoveItemsOfType(amount, id);
				destination.AddItems(amount, item.Content);
			}
			return all;
		}

		private static MyFixedPoint GetItemVolume(MyDefinitionId contentId)
		{
			MyPhysicalItemDefinition definition = MyDefinitionManager.Static.GetDefinition<MyPhysicalItemDefinition>(contentId);
			return definition == null ? 0 : (MyFixedPoint)definition.Volume;
		}
	}

	public class MyPhysicalInventoryItem : IMyInventoryItem
	{
		public MyFixedPoint Amount;
		public MyObjectBuilder_PhysicalObject Content;
		public uint ItemId;

		public MyPhysicalInventoryItem(MyFixedPoint amount, MyObjectBuilder_PhysicalObject content, uint itemId)
		{
			Amount = amount;
			Content = content;
			ItemId = itemId;
		}

		public MyDefinitionId GetDefinitionId()
		{
			return Content.GetId();
		}

		uint IMyInventoryItem.ItemId => ItemId;

		MyObjectBuilder_PhysicalObject IMyInventoryItem.Content => Content;
	}
}
