// Stand-in for the game's drop-down list: keeps its items and selection and raises the selection
// events; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VRage;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlCombobox : MyGuiControlBase
	{
		private readonly List<Item> m_items = new List<Item>();
		private Item m_selected;

		public event Action ItemSelected;

		public event Action<MyGuiControlCombobox> SelectedItemChanged;

		public MyGuiControlCombobox(Vector2? position = null, Vector2? size = null, Vector4? backgroundColor = null, MyGuiDrawAlignEnum originAlign = MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER)
			: base(position, size ?? new Vector2(0.29f, 0.04f), backgroundColor)
		{
			OriginAlign = originAlign;
		}

		public void AddItem(long key, MyStringId value) => AddItem(key, MyTexts.Get(value));

		public void AddItem(long key, string value) => AddItem(key, new StringBuilder(value));

		public void AddItem(long key, StringBuilder value) => m_items.Add(new Item(key, value));

		/// <summary>
		/// Selects the first item with the key; without one the selection stays as it was.
		/// </summary>
		public void SelectItemByKey(long key)
		{
			Item item = m_items.Find(i => i.Key == key);
			if (item != null)
				Select(item);
		}

		public void SelectItemByIndex(int index)
		{
			if (index >= 0 && index < m_items.Count)
				Select(m_items[index]);
		}

		/// <summary>
		/// Selecting another item raises ItemSelected and SelectedItemChanged.
		/// </summary>
		private void Select(Item item)
		{
			if (item == m_selected)
				return;
			m_selected = item;
			ItemSelected?.Invoke();
			SelectedItemChanged?.Invoke(this);
		}

		/// <summary>
		/// The selected item's key, -1 with none selected.
		/// </summary>
		public long GetSelectedKey() => m_selected?.Key ?? -1;

		public int GetSelectedIndex() => m_items.IndexOf(m_selected);

		public StringBuilder GetSelectedValue() => m_selected?.Value;

		public int GetItemsCount() => m_items.Count;

		/// <summary>
		/// Removing the selected item leaves nothing selected.
		/// </summary>
		public void RemoveItemByIndex(int index)
		{
			if (m_items[index] == m_selected)
				m_selected = null;
			m_items.RemoveAt(index);
		}

		/// <summary>
		/// Orders the items by their text; the selected item stays selected.
		/// </summary>
		public void SortItemsByValueText()
		{
			List<Item> sorted = m_items.OrderBy(i => i.Value.ToString(), StringComparer.Ordinal).ToList();
			m_items.Clear();
			m_items.AddRange(sorted);
		}

		private class Item
		{
			public readonly long Key;
			public readonly StringBuilder Value;

			public Item(long key, StringBuilder value)
			{
				Key = key;
				Value = value;
			}
		}
	}
}
