using EmptyKeys.UserInterface.Mvvm;
using VRage.Game.Entity;

namespace Sandbox.Game.Screens.Models
{
    /// <summary>
    /// One stack of an inventory as a list row: the item, the inventory it lies in and the amount
    /// shown.
    /// </summary>
    public class MyInventoryItemModel : BindableBase
    {
        private float m_amount;

        public MyInventoryItemModel(MyPhysicalInventoryItem inventoryItem, MyInventoryBase inventory)
        {
            InventoryItem = inventoryItem;
            Inventory = inventory;
            Amount = (float)inventoryItem.Amount;
        }

        public MyPhysicalInventoryItem InventoryItem { get; }

        public MyInventoryBase Inventory { get; }

        public float Amount
        {
            get { return m_amount; }
            set { SetProperty(ref m_amount, value); }
        }
    }
}
