/*
 * Draws the game logo and builds the list of DLC badges for the GUI. GetBadges first collects
 * every purchasable DLC offered on the current game service, marked Purchased. It then sets each
 * badge's status from whether the game service is active and the DLC is installed.
 */
using Sandbox.Engine.Networking;
using Sandbox.Game;
using Sandbox.Game.Gui;
using Sandbox.Graphics.GUI;
using System.Collections.Generic;
using VRage;
using VRage.Game.Definitions;
using VRageMath;

namespace SpaceEngineers.Game.GUI
{
	public class MyBadgeHelper
	{
		public void DrawGameLogo(float transitionAlpha, Vector2 position, Vector2 badgesOffset)
		{
			// Forwards with a scale of 1.
			DrawGameLogo(transitionAlpha, position, badgesOffset, 1f);
		}

		public void DrawGameLogo(float transitionAlpha, Vector2 position, Vector2 badgesOffset, float scale = 1f)
		{
			MyGuiSandbox.DrawGameLogo(transitionAlpha, position, scale);
		}

		public static List<MyGuiControlDlcBadgeWall.MyBadge> GetBadges()
		{
			string serviceName = MyGameService.Service.ServiceName;

			var badges = new List<MyGuiControlDlcBadgeWall.MyBadge>();

			foreach (KeyValuePair<uint, MyDlcDefinition> dlc in MyDLCs.DLCs)
			{
				// A DLC with no service filter appears on every service; otherwise the current
				// service name must be in its filter.
				if (dlc.Value.CanBuy && (dlc.Value.ServiceFilter == null || dlc.Value.ServiceFilter.Contains(serviceName)))
				{
					badges.Add(new MyGuiControlDlcBadgeWall.MyBadge
					{
						Status = MyGuiControlDlcBadgeWall.MyBannerStatus.Purchased,
						Texture = dlc.Value.Badge,
						DLCId = dlc.Value.AppId,
						DisplayName = MyTexts.GetString(dlc.Value.DisplayName),
						AchievementName = ""
					});
				}
			}

			// Statuses are changed on the badge objects already in the list, so the returned list
			// carries them.
			foreach (MyGuiControlDlcBadgeWall.MyBadge badge in badges)
			{
				// While the service is active, an installed DLC with a non-zero id becomes
				// Unlocked and anything else Locked. When the service is inactive, every badge
				// stays Purchased.
				if (MyGameService.IsActive)
				{
					if (badge.DLCId != 0 && MyGameService.IsDlcInstalled(badge.DLCId))
					{
						badge.Status = MyGuiControlDlcBadgeWall.MyBannerStatus.Unlocked;
					}
					else if (!string.IsNullOrEmpty(badge.AchievementName) && MyGameService.GetAchievement(badge.AchievementName, null, 0f).IsUnlocked)
					{
						badge.Status = MyGuiControlDlcBadgeWall.MyBannerStatus.Unlocked;
					}
					else
					{
						badge.Status = MyGuiControlDlcBadgeWall.MyBannerStatus.Locked;
					}
				}
				else
				{
					badge.Status = MyGuiControlDlcBadgeWall.MyBannerStatus.Purchased;
				}
			}
			return badges;
		}

	}
}
