/*
 * A bindable quote shown for a grid in the services terminal. It holds the grid's name and size,
 * its total and damaged block counts, and the reputation bonus and total cost as ready-formatted
 * strings.
 */
using EmptyKeys.UserInterface.Mvvm;

namespace Sandbox.Game.Screens.Models.ServicesTerminal
{
    public class MyServiceQuoteModel : BindableBase
    {
        private string m_gridName;
        private string m_gridSize;

        private int m_totalBlocks;
        private int m_damagedBlocks;

        private string m_reputationBonus;
        private string m_totalCost;

        private string m_inventoryEmpty;

        public string GridName
        {
            get { return m_gridName; }
            set { SetProperty(ref m_gridName, value); }
        }

        public string GridSize
        {
            get { return m_gridSize; }
            set { SetProperty(ref m_gridSize, value); }
        }

        public int TotalBlocks
        {
            get { return m_totalBlocks; }
            set { SetProperty(ref m_totalBlocks, value); }
        }

        public int DamagedBlocks
        {
            get { return m_damagedBlocks; }
            set { SetProperty(ref m_damagedBlocks, value); }
        }

        public string ReputationBonus
        {
            get { return m_reputationBonus; }
            set { SetProperty(ref m_reputationBonus, value); }
        }

        public string TotalCost
        {
            get { return m_totalCost; }
            set { SetProperty(ref m_totalCost, value); }
        }

        public string InventoryEmpty
        {
            get { return m_inventoryEmpty; }
            // This setter bypasses SetProperty, so assigning InventoryEmpty raises no change
            // notification. A view shows the new value only when it reads the property again.
            set { m_inventoryEmpty = value; }
        }

        /// <summary>
        /// The id of the grid the quote refers to, stored without notification.
        /// </summary>
        public long GridEntityId { get; set; }
    }
}
