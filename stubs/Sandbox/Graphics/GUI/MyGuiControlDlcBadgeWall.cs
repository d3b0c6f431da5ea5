// Stand-in for the game's wall of add-on badges: the badge and its status.
namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlDlcBadgeWall : MyGuiControlBase
	{
		public class MyBadge
		{
			public MyBannerStatus Status;
			public string Texture;
			public uint DLCId;
			public string DisplayName;
			public string AchievementName;
		}

		public enum MyBannerStatus
		{
			Purchased,
			Unlocked,
			Locked
		}
	}
}
