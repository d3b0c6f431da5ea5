using System;
using System.Globalization;
using EmptyKeys.UserInterface.Mvvm;
using Sandbox.Definitions;
using Sandbox.Game.Entities.Blocks;
using VRage.Game;

namespace Sandbox.Game.Screens.Models
{
    /// <summary>
    /// One store item as a list shows it: the item or gas it trades, its price and amount, and
    /// whether it is an offer or an order.
    /// </summary>
    public class MyStoreItemModel : BindableBase
    {
        private string m_name;
        private int m_pricePerUnit;
        private int m_amount;
        private bool m_isOffer;

        public long Id { get; set; }

        public ItemTypes ItemType { get; set; }

        public MyStoreItemTypes StoreItemType { get; set; }

        public int PreviousPricePerUnit { get; set; }

        public string Name
        {
            get { return m_name; }
            set { SetProperty(ref m_name, value); }
        }

        public int PricePerUnit
        {
            get { return m_pricePerUnit; }
            set
            {
                SetProperty(ref m_pricePerUnit, value);
                RaisePropertyChanged("PricePerUnitFormatted");
            }
        }

        public string PricePerUnitFormatted => PricePerUnit.ToString("N0", CultureInfo.InvariantCulture);

        public int Amount
        {
            get { return m_amount; }
            set { SetProperty(ref m_amount, value); }
        }

        public bool IsOffer
        {
            get { return m_isOffer; }
            set { SetProperty(ref m_isOffer, value); }
        }

        /// <summary>
        /// Takes the name from the item's or the gas's definition; false when there is none.
        /// </summary>
        protected bool SetItemTypeData(MyStoreItem storeItem)
        {
            MyDefinitionBase definition;
            if (storeItem.ItemType == ItemTypes.Gas)
                definition = MyDefinitionManager.Static.GetDefinition<MyGasProperties>(storeItem.Item);
            else
                definition = MyDefinitionManager.Static.GetDefinition<MyPhysicalItemDefinition>(storeItem.Item);
            if (definition == null)
                return false;
            Name = definition.DisplayNameText;
            return true;
        }

        /// <summary>
        /// Sets the type and the price with the station's bonus, in the player's favour: an order
        /// pays more, an offer costs less.
        /// </summary>
        public void SetStoreItemTypeData(MyStoreItem storeItem, float offerBonus, float orderBonus)
        {
            StoreItemType = storeItem.StoreItemType;
            IsOffer = storeItem.StoreItemType == MyStoreItemTypes.Offer;
            float bonus = IsOffer ? -offerBonus : orderBonus;
            PricePerUnit = (int)Math.Round(storeItem.PricePerUnit * (1 + bonus));
        }
    }
}
