// Stand-in for the game's text ids: each id is its own name.
// Stand-in for the game's text ids: each the id of its own name.
using VRage.Utils;

namespace Sandbox.Game.Localization
{
	public static class MySpaceTexts
	{
		public static readonly MyStringId BuffScreen_Caption = MyStringId.GetOrCompute("BuffScreen_Caption");
		public static readonly MyStringId BuffScreen_NoActiveBuffs = MyStringId.GetOrCompute("BuffScreen_NoActiveBuffs");
		public static readonly MyStringId DetailScreen_Button_Close = MyStringId.GetOrCompute("DetailScreen_Button_Close");
		public static readonly MyStringId Gamepad_Help_Back = MyStringId.GetOrCompute("Gamepad_Help_Back");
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
		public static readonly MyStringId ScreenTerminalInventory_UnlimitedVolume = MyStringId.GetOrCompute("ScreenTerminalInventory_UnlimitedVolume");
		public static readonly MyStringId ScreenTerminalInventory_VolumeValue = MyStringId.GetOrCompute("ScreenTerminalInventory_VolumeValue");
	}
}
