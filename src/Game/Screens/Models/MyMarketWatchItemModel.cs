/*
 * A row model for the market watch list, built from one market watch item. The constructor first
 * lets SetItemTypeData accept the item's store entry. It then builds the distance and tooltip
 * texts and copies the price, amount and location data. If SetItemTypeData refuses the entry, the
 * model stays empty and IsValid reports false.
 */
using Sandbox.Game.Entities.Blocks;
using Sandbox.Game.Localization;
using VRage;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Game.Screens.Models
{
    public class MyMarketWatchItemModel : MyStoreItemModel
    {
        #region Fields

        private MyMarketWatchItem m_item;

        private string m_distanceFormatted;
        private string m_tooltipTextStation;
        private string m_tooltipTextBlock;
        private string m_factionName;

        #endregion
        #region Properties

        public Vector3D Position { get; set; }

        public string StationName { get; set; }

        public string StoreName { get; set; }

        public string DistanceFormatted
        {
            get { return m_distanceFormatted; }
            set { SetProperty(ref m_distanceFormatted, value); }
        }

        public string TooltipTextStation
        {
            get { return m_tooltipTextStation; }
            set { SetProperty(ref m_tooltipTextStation, value); }
        }

        public string TooltipTextBlock
        {
            get { return m_tooltipTextBlock; }
            set { SetProperty(ref m_tooltipTextBlock, value); }
        }

        public string FactionName
        {
            get { return m_factionName; }
            set { SetProperty(ref m_factionName, value); }
        }

        public double Distance { get; set; }

        /// <summary>
        /// m_item is assigned only at the end of a constructor that got past SetItemTypeData, so
        /// this tells whether the row was filled.
        /// </summary>
        public bool IsValid => m_item != null;

        #endregion

        public MyMarketWatchItemModel(MyMarketWatchItem item)
        {
            // On refusal every property keeps its default value, and callers can detect this
            // through IsValid.
            if (!SetItemTypeData(item.StoreItem)) { return; }
            var sb = new System.Text.StringBuilder();
            Distance = item.Distance;
            // The distance is kept unformatted in Distance, and the text uses the unit that suits
            // its size.
            MyValueFormatter.AppendDistanceInBestUnit((float)item.Distance, sb);
            var distanceFormatted = sb.ToString();

            // Blank or whitespace names are replaced by a localized unknown text in the tooltip;
            // the stored station name stays as given.
            var stationName = string.IsNullOrWhiteSpace(item.StationName) ? MyTexts.GetString(MySpaceTexts.MarketWatchTab_ItemTooltip_Unknown) : item.StationName;
            var tooltipTextStation = string.Format(MyTexts.GetString(MySpaceTexts.MarketWatchTab_ItemTooltip_Station), stationName);

            var storeName = string.IsNullOrWhiteSpace(item.StoreName) ? MyTexts.GetString(MySpaceTexts.MarketWatchTab_ItemTooltip_Unknown) : item.StoreName;
            var tooltipTextBlock = string.Format(MyTexts.GetString(MySpaceTexts.MarketWatchTab_ItemTooltip_Block), storeName);

            m_item = item;
            // Identity, type, previous and current price, and amount all come from the wrapped
            // store item.
            Id = item.StoreItem.Id;
            ItemType = item.StoreItem.ItemType;
            StoreItemType = item.StoreItem.StoreItemType;
            PreviousPricePerUnit = item.StoreItem.PreviousPricePerUnit;
            PricePerUnit = item.StoreItem.PricePerUnit;
            DistanceFormatted = distanceFormatted;
            TooltipTextStation = tooltipTextStation;
            TooltipTextBlock = tooltipTextBlock;
            Position = item.StationGridPosition;
            StationName = item.StationName;
            // Unlike StationName, StoreName holds the substituted text, so a blank store name is
            // stored as the localized unknown text.
            StoreName = storeName;
            FactionName = item.FactionName;
            Amount = item.StoreItem.Amount;
        }
    }
}
