// Stand-in for the game's text ids: each id is its own name.
using VRage.Utils;

namespace Sandbox.Game.Localization
{
	public static class MySpaceTexts
	{
		public static readonly MyStringId ContractScreen_GridHauling_Destination_Planet = MyStringId.GetOrCompute("ContractScreen_GridHauling_Destination_Planet");
		public static readonly MyStringId ContractScreen_GridHauling_Destination_Space = MyStringId.GetOrCompute("ContractScreen_GridHauling_Destination_Space");
		public static readonly MyStringId ContractScreen_GridHauling_Risk_High = MyStringId.GetOrCompute("ContractScreen_GridHauling_Risk_High");
		public static readonly MyStringId ContractScreen_GridHauling_Risk_Low = MyStringId.GetOrCompute("ContractScreen_GridHauling_Risk_Low");
		public static readonly MyStringId ContractScreen_GridHauling_Risk_Moderate = MyStringId.GetOrCompute("ContractScreen_GridHauling_Risk_Moderate");
		public static readonly MyStringId ContractScreen_Salvage_Location_Planet = MyStringId.GetOrCompute("ContractScreen_Salvage_Location_Planet");
		public static readonly MyStringId ContractScreen_Salvage_Location_Space = MyStringId.GetOrCompute("ContractScreen_Salvage_Location_Space");
		public static readonly MyStringId MarketWatchTab_GPS_Description = MyStringId.GetOrCompute("MarketWatchTab_GPS_Description");
		public static readonly MyStringId MarketWatchTab_Help_Back = MyStringId.GetOrCompute("MarketWatchTab_Help_Back");
		public static readonly MyStringId MarketWatchTab_Help_CopyToClipboard = MyStringId.GetOrCompute("MarketWatchTab_Help_CopyToClipboard");
		public static readonly MyStringId MarketWatchTab_Help_CreateGPSMarker = MyStringId.GetOrCompute("MarketWatchTab_Help_CreateGPSMarker");
		public static readonly MyStringId MarketWatchTab_Help_Search = MyStringId.GetOrCompute("MarketWatchTab_Help_Search");
		public static readonly MyStringId MarketWatchTab_ItemTooltip_Block = MyStringId.GetOrCompute("MarketWatchTab_ItemTooltip_Block");
		public static readonly MyStringId MarketWatchTab_ItemTooltip_Station = MyStringId.GetOrCompute("MarketWatchTab_ItemTooltip_Station");
		public static readonly MyStringId MarketWatchTab_ItemTooltip_Unknown = MyStringId.GetOrCompute("MarketWatchTab_ItemTooltip_Unknown");
		public static readonly MyStringId MarketWatchTab_Listed_Item = MyStringId.GetOrCompute("MarketWatchTab_Listed_Item");
		public static readonly MyStringId MarketWatchTab_Listed_Item_NA = MyStringId.GetOrCompute("MarketWatchTab_Listed_Item_NA");
		public static readonly MyStringId MarketWatchTab_Listing_Type_Offer = MyStringId.GetOrCompute("MarketWatchTab_Listing_Type_Offer");
		public static readonly MyStringId MarketWatchTab_Listing_Type_Order = MyStringId.GetOrCompute("MarketWatchTab_Listing_Type_Order");
		public static readonly MyStringId MarketWatchTab_SearchMessage_Help = MyStringId.GetOrCompute("MarketWatchTab_SearchMessage_Help");
		public static readonly MyStringId MarketWatchTab_SearchMessage_NoResults = MyStringId.GetOrCompute("MarketWatchTab_SearchMessage_NoResults");
		public static readonly MyStringId StoreBlockView_OfferItem = MyStringId.GetOrCompute("StoreBlockView_OfferItem");
		public static readonly MyStringId StoreBlockView_OrderItem = MyStringId.GetOrCompute("StoreBlockView_OrderItem");
		public static readonly MyStringId StoreBlockView_TimeRemainingEconomyUpdate = MyStringId.GetOrCompute("StoreBlockView_TimeRemainingEconomyUpdate");
	}
}
