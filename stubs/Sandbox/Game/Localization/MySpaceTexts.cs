// Stand-in for the game's text ids: each id is its own name.
// Stand-in for the game's text ids: each the id of its own name.
// Stand-in for the game's text ids: each id is its own name (no text table ships).
using VRage.Utils;

namespace Sandbox.Game.Localization
{
	public static class MySpaceTexts
	{
		public static readonly MyStringId BuffScreen_Caption = MyStringId.GetOrCompute("BuffScreen_Caption");
		public static readonly MyStringId BuffScreen_NoActiveBuffs = MyStringId.GetOrCompute("BuffScreen_NoActiveBuffs");
		public static readonly MyStringId DetailScreen_Button_Close = MyStringId.GetOrCompute("DetailScreen_Button_Close");
		public static readonly MyStringId Gamepad_Help_Back = MyStringId.GetOrCompute("Gamepad_Help_Back");
		public static readonly MyStringId Gamepad_Help_Select = MyStringId.GetOrCompute("Gamepad_Help_Select");
		public static readonly MyStringId MarketWatchTab_Help_Back = MyStringId.GetOrCompute("MarketWatchTab_Help_Back");
		public static readonly MyStringId MessageBox_Caption_NotFullyGrownWarning = MyStringId.GetOrCompute("MessageBox_Caption_NotFullyGrownWarning");
		public static readonly MyStringId MessageBox_Caption_PlantDeadWarning = MyStringId.GetOrCompute("MessageBox_Caption_PlantDeadWarning");
		public static readonly MyStringId MessageBox_Caption_UnableToHarvest = MyStringId.GetOrCompute("MessageBox_Caption_UnableToHarvest");
		public static readonly MyStringId MessageBox_Caption_UnableToPlantWarning = MyStringId.GetOrCompute("MessageBox_Caption_UnableToPlantWarning");
		public static readonly MyStringId MessageBox_Text_InsufficientSeedsWarning = MyStringId.GetOrCompute("MessageBox_Text_InsufficientSeedsWarning");
		public static readonly MyStringId MessageBox_Text_NotFullyGrownWarning = MyStringId.GetOrCompute("MessageBox_Text_NotFullyGrownWarning");
		public static readonly MyStringId MessageBox_Text_PlantDeadWarning = MyStringId.GetOrCompute("MessageBox_Text_PlantDeadWarning");
		public static readonly MyStringId MessageBox_Text_SeedNotAllowedWarning = MyStringId.GetOrCompute("MessageBox_Text_SeedNotAllowedWarning");
		public static readonly MyStringId MessageBox_Text_UnableToHarvest = MyStringId.GetOrCompute("MessageBox_Text_UnableToHarvest");
		public static readonly MyStringId NotificationHint_ForageableObject = MyStringId.GetOrCompute("NotificationHint_ForageableObject");
		public static readonly MyStringId PlantManagement_Help_Harvest = MyStringId.GetOrCompute("PlantManagement_Help_Harvest");
		public static readonly MyStringId PlantManagement_Help_Plant = MyStringId.GetOrCompute("PlantManagement_Help_Plant");
		public static readonly MyStringId PlantManagement_Help_Refresh = MyStringId.GetOrCompute("PlantManagement_Help_Refresh");
		public static readonly MyStringId PlantManagement_Help_SelectItem = MyStringId.GetOrCompute("PlantManagement_Help_SelectItem");
		public static readonly MyStringId RepairService_AcceptOffer_Tooltip = MyStringId.GetOrCompute("RepairService_AcceptOffer_Tooltip");
		public static readonly MyStringId RepairService_GenerateRepairQuote_Disabled_Tooltip = MyStringId.GetOrCompute("RepairService_GenerateRepairQuote_Disabled_Tooltip");
		public static readonly MyStringId RepairService_GenerateRepairQuote_Enabled_Tooltip = MyStringId.GetOrCompute("RepairService_GenerateRepairQuote_Enabled_Tooltip");
		public static readonly MyStringId RepairService_RejectOffer_Tooltip = MyStringId.GetOrCompute("RepairService_RejectOffer_Tooltip");
		public static readonly MyStringId RepairService_RepairFail_GridStateChanged = MyStringId.GetOrCompute("RepairService_RepairFail_GridStateChanged");
		public static readonly MyStringId RepairService_RepairFail_InsufficientPCU = MyStringId.GetOrCompute("RepairService_RepairFail_InsufficientPCU");
		public static readonly MyStringId RepairService_RepairSuccess_Caption = MyStringId.GetOrCompute("RepairService_RepairSuccess_Caption");
		public static readonly MyStringId RepairService_RepairSuccess_Text = MyStringId.GetOrCompute("RepairService_RepairSuccess_Text");
		public static readonly MyStringId SalvageService_AcceptOffer_Tooltip = MyStringId.GetOrCompute("SalvageService_AcceptOffer_Tooltip");
		public static readonly MyStringId SalvageService_Error = MyStringId.GetOrCompute("SalvageService_Error");
		public static readonly MyStringId SalvageService_Error_Detail = MyStringId.GetOrCompute("SalvageService_Error_Detail");
		public static readonly MyStringId SalvageService_Error_Owner = MyStringId.GetOrCompute("SalvageService_Error_Owner");
		public static readonly MyStringId SalvageService_GenerateQuote_Disabled_Tooltip = MyStringId.GetOrCompute("SalvageService_GenerateQuote_Disabled_Tooltip");
		public static readonly MyStringId SalvageService_GenerateQuote_Enabled_Tooltip = MyStringId.GetOrCompute("SalvageService_GenerateQuote_Enabled_Tooltip");
		public static readonly MyStringId SalvageService_InventoryWarning_Body = MyStringId.GetOrCompute("SalvageService_InventoryWarning_Body");
		public static readonly MyStringId SalvageService_InventoryWarning_Title = MyStringId.GetOrCompute("SalvageService_InventoryWarning_Title");
		public static readonly MyStringId SalvageService_RejectOffer_Tooltip = MyStringId.GetOrCompute("SalvageService_RejectOffer_Tooltip");
		public static readonly MyStringId ScreenTerminalInventory_UnlimitedVolume = MyStringId.GetOrCompute("ScreenTerminalInventory_UnlimitedVolume");
		public static readonly MyStringId ScreenTerminalInventory_VolumeValue = MyStringId.GetOrCompute("ScreenTerminalInventory_VolumeValue");
		public static readonly MyStringId ServiceTerminal_Help_GenerateQuote = MyStringId.GetOrCompute("ServiceTerminal_Help_GenerateQuote");
		public static readonly MyStringId ServiceTerminal_Help_GenerateSalvageQuote = MyStringId.GetOrCompute("ServiceTerminal_Help_GenerateSalvageQuote");
		public static readonly MyStringId ServiceTerminal_Help_Quote = MyStringId.GetOrCompute("ServiceTerminal_Help_Quote");
		public static readonly MyStringId ServicesTerminal_DialogBlockLimitsReached_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogBlockLimitsReached_Body");
		public static readonly MyStringId ServicesTerminal_DialogBlockLimitsReached_Header = MyStringId.GetOrCompute("ServicesTerminal_DialogBlockLimitsReached_Header");
		public static readonly MyStringId ServicesTerminal_DialogBlockLimitsStoreIssue_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogBlockLimitsStoreIssue_Body");
		public static readonly MyStringId ServicesTerminal_DialogBlockLimits_MaxBlocksPerPlayer_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogBlockLimits_MaxBlocksPerPlayer_Body");
		public static readonly MyStringId ServicesTerminal_DialogBlockLimits_MaxGridSize_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogBlockLimits_MaxGridSize_Body");
		public static readonly MyStringId ServicesTerminal_DialogBlockLimits_NoFaction_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogBlockLimits_NoFaction_Body");
		public static readonly MyStringId ServicesTerminal_DialogDeploymentWrongTerminal_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogDeploymentWrongTerminal_Body");
		public static readonly MyStringId ServicesTerminal_DialogDeploymentWrongTerminal_Header = MyStringId.GetOrCompute("ServicesTerminal_DialogDeploymentWrongTerminal_Header");
		public static readonly MyStringId ServicesTerminal_DialogError_Header = MyStringId.GetOrCompute("ServicesTerminal_DialogError_Header");
		public static readonly MyStringId ServicesTerminal_DialogGenericIssue_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogGenericIssue_Body");
		public static readonly MyStringId ServicesTerminal_DialogGenericIssue_Header = MyStringId.GetOrCompute("ServicesTerminal_DialogGenericIssue_Header");
		public static readonly MyStringId ServicesTerminal_DialogGridsLimitIssue_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogGridsLimitIssue_Body");
		public static readonly MyStringId ServicesTerminal_DialogInsufficientPCU_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogInsufficientPCU_Body");
		public static readonly MyStringId ServicesTerminal_DialogInsufficientPCU_Header = MyStringId.GetOrCompute("ServicesTerminal_DialogInsufficientPCU_Header");
		public static readonly MyStringId ServicesTerminal_DialogLinkedGridsIssue_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogLinkedGridsIssue_Body");
		public static readonly MyStringId ServicesTerminal_DialogNotEnoughFunds_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogNotEnoughFunds_Body");
		public static readonly MyStringId ServicesTerminal_DialogOwnershipIssue_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogOwnershipIssue_Body");
		public static readonly MyStringId ServicesTerminal_DialogSpawnSpotIsOccupied_Body = MyStringId.GetOrCompute("ServicesTerminal_DialogSpawnSpotIsOccupied_Body");
		public static readonly MyStringId ServicesTerminal_DialogSpawnSpotIsOccupied_Header = MyStringId.GetOrCompute("ServicesTerminal_DialogSpawnSpotIsOccupied_Header");
		public static readonly MyStringId ServicesTerminal_DialogUnable_Header = MyStringId.GetOrCompute("ServicesTerminal_DialogUnable_Header");
		public static readonly MyStringId ServicesTerminal_DialogWarning_Header = MyStringId.GetOrCompute("ServicesTerminal_DialogWarning_Header");
		public static readonly MyStringId ServicesTerminal_ExpediteTooltip = MyStringId.GetOrCompute("ServicesTerminal_ExpediteTooltip");
		public static readonly MyStringId ServicesTerminal_GridStorage_ShareControlDisabled = MyStringId.GetOrCompute("ServicesTerminal_GridStorage_ShareControlDisabled");
		public static readonly MyStringId ServicesTerminal_OrderCancellation_Body = MyStringId.GetOrCompute("ServicesTerminal_OrderCancellation_Body");
		public static readonly MyStringId ServicesTerminal_OrderInfoLabel_Arrived = MyStringId.GetOrCompute("ServicesTerminal_OrderInfoLabel_Arrived");
		public static readonly MyStringId ServicesTerminal_OrderInfoLabel_Enroute = MyStringId.GetOrCompute("ServicesTerminal_OrderInfoLabel_Enroute");
		public static readonly MyStringId ServicesTerminal_OrderInfoLabel_NotAvailable = MyStringId.GetOrCompute("ServicesTerminal_OrderInfoLabel_NotAvailable");
		public static readonly MyStringId ServicesTerminal_RetrieveGrid = MyStringId.GetOrCompute("ServicesTerminal_RetrieveGrid");
		public static readonly MyStringId ServicesTerminal_RetrieveGridDialog_Body = MyStringId.GetOrCompute("ServicesTerminal_RetrieveGridDialog_Body");
		public static readonly MyStringId ServicesTerminal_RetrieveGridDialog_Header = MyStringId.GetOrCompute("ServicesTerminal_RetrieveGridDialog_Header");
		public static readonly MyStringId ServicesTerminal_RetrieveGrid_Controller = MyStringId.GetOrCompute("ServicesTerminal_RetrieveGrid_Controller");
		public static readonly MyStringId ServicesTerminal_StorageGrid_Paging = MyStringId.GetOrCompute("ServicesTerminal_StorageGrid_Paging");
		public static readonly MyStringId ServicesTerminal_StorageGrid_Tabs = MyStringId.GetOrCompute("ServicesTerminal_StorageGrid_Tabs");
		public static readonly MyStringId ServicesTerminal_StoreGrid = MyStringId.GetOrCompute("ServicesTerminal_StoreGrid");
		public static readonly MyStringId ServicesTerminal_StoreGridDeletion_Body = MyStringId.GetOrCompute("ServicesTerminal_StoreGridDeletion_Body");
		public static readonly MyStringId ServicesTerminal_StoreGridDialog_Body = MyStringId.GetOrCompute("ServicesTerminal_StoreGridDialog_Body");
		public static readonly MyStringId ServicesTerminal_StoreGridDialog_DropInventory_Body = MyStringId.GetOrCompute("ServicesTerminal_StoreGridDialog_DropInventory_Body");
		public static readonly MyStringId ServicesTerminal_StoreGridDialog_DropInventory_Header = MyStringId.GetOrCompute("ServicesTerminal_StoreGridDialog_DropInventory_Header");
		public static readonly MyStringId ServicesTerminal_StoreGridDialog_Header = MyStringId.GetOrCompute("ServicesTerminal_StoreGridDialog_Header");
		public static readonly MyStringId ServicesTerminal_StoreGrid_Controller = MyStringId.GetOrCompute("ServicesTerminal_StoreGrid_Controller");
		public static readonly MyStringId ServicesTerminal_StoredGrids_Delete = MyStringId.GetOrCompute("ServicesTerminal_StoredGrids_Delete");
		public static readonly MyStringId ServicesTerminal_StoredGrids_Share = MyStringId.GetOrCompute("ServicesTerminal_StoredGrids_Share");
	}
}
