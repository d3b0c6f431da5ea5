/*
 * Checks HUD stats, the survival buffs screen, the debug interface checkboxes, the add-on badge
 * list and the seed radial and toolbar items against the booted session's local character. Stats
 * and items are driven by setting character or session fields, calling Update, and reading
 * ToString, CurrentValue or the returned change flags. Time-based checks count MySession updates,
 * with sixty standing for a second, as the 31 * 60 loop shows. Tests that change the static debug
 * flags or the game service's active state set them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sandbox;
using Sandbox.Common.ObjectBuilders;
using Sandbox.Engine.Networking;
using Sandbox.Game;
using Sandbox.Game.Entities.Blocks;
using Sandbox.Game.Entities.Character;
using Sandbox.Game.Entities.Character.Components;
using Sandbox.Game.GUI;
using Sandbox.Game.Gui;
using Sandbox.Game.Screens.DebugScreens;
using Sandbox.Game.Screens.Helpers;
using Sandbox.Game.Screens.Helpers.RadialMenuActions;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Utils;
using Xunit;

namespace Game.Tests
{
	public class ScreensAndHudTests
	{
		private readonly MyCharacter m_character;

		public ScreensAndHudTests()
		{
			MyProgram.Boot();
			// xUnit creates a new instance per test, so each test boots again and takes the
			// session's local character.
			m_character = MySession.Static.LocalCharacter;
		}

		[Fact]
		public void DebugUserInterfaceCheckboxesSetTheirFlags()
		{
			// The first two checkboxes control the two static debug flags; the test relies on that
			// order.
			var checkboxes = new MyGuiScreenDebugUserInterface().Controls.OfType<MyGuiControlCheckbox>().ToArray();

			checkboxes[0].IsChecked = true;
			checkboxes[1].IsChecked = true;
			Assert.True(MyGuiControlBase.DEBUG_CONTROL_BORDERS);
			Assert.True(MyGuiControlButton.DEBUG_SHOW_NAME);

			// Unchecking matters: the flags are static and would otherwise carry into other tests.
			checkboxes[0].IsChecked = false;
			checkboxes[1].IsChecked = false;
			Assert.False(MyGuiControlBase.DEBUG_CONTROL_BORDERS);
			Assert.False(MyGuiControlButton.DEBUG_SHOW_NAME);
		}

		private static MyGuiScreenBase ShowBuffs()
		{
			new MyActionShowSurvivalBuffs().ExecuteAction();
			// The action shows the buffs screen as the active gameplay screen, which is read back
			// here.
			return MyGuiScreenGamePlay.ActiveGameplayScreen;
		}

		private static string Text(MyGuiScreenBase screen)
		{
			// The screen must hold exactly one multi-line text; Single throws otherwise.
			return screen.Controls.OfType<MyGuiControlMultilineEditableText>().Single().Text.ToString();
		}

		[Fact]
		public void BuffsScreenListsActiveBuffsAndClosesAfterThirtySeconds()
		{
			m_character.Components.Add(new MySurvivalBuffComponent { NameId = MyStringId.GetOrCompute("Well fed"), Level = 2, Value = "+10%" });
			// A buff at level 0 is left off the list, so only "Well fed" shows, with its line
			// ending in a newline.
			m_character.Components.Add(new MySurvivalBuffComponent { NameId = MyStringId.GetOrCompute("Rested"), Level = 0, Value = "+5%" });

			MyGuiScreenBase screen = ShowBuffs();

			Assert.Contains(screen, MyGuiSandbox.Screens);
			Assert.Equal("Well fed: +10%" + Environment.NewLine, Text(screen));
			// 31 * 60 = 1860 updates, one second past the thirty-second close.
			for (int i = 0; i < 31 * 60; i++)
				MySession.Static.Update();
			Assert.Equal(MyGuiScreenState.CLOSED, screen.State);
			Assert.DoesNotContain(screen, MyGuiSandbox.Screens);
		}

		[Fact]
		public void BuffsScreenWithoutBuffsSaysSoAndRefreshesEverySixtyFramesAndItsButtonClosesIt()
		{
			MyGuiScreenBase screen = ShowBuffs();
			Assert.Equal("BuffScreen_NoActiveBuffs", Text(screen));

			m_character.Components.Add(new MySurvivalBuffComponent { NameId = MyStringId.GetOrCompute("Warm"), Level = 1, Value = "1" });
			// The text refreshes on the sixtieth update: 59 updates keep the old text, and one
			// more shows Warm.
			for (int i = 0; i < 59; i++)
				MySession.Static.Update();
			Assert.Equal("BuffScreen_NoActiveBuffs", Text(screen));
			MySession.Static.Update();
			Assert.Equal("Warm: 1" + Environment.NewLine, Text(screen));

			screen.Controls.OfType<MyGuiControlButton>().Single().PressButton();
			Assert.DoesNotContain(screen, MyGuiSandbox.Screens);
		}

		[Fact]
		public void RadiationStatRoundsUpAndCantSprintBlinksThenGoesDark()
		{
			var radiation = new MyStatPlayerRadiation();
			// A ratio of 0.004 is 0.4%, which rounds up to "1"; 0.5 gives "50".
			m_character.StatComp.RadiationRatio = 0.004f;
			radiation.Update();
			Assert.Equal("1", radiation.ToString());
			m_character.StatComp.RadiationRatio = 0.5f;
			radiation.Update();
			Assert.Equal("50", radiation.ToString());

			var cantSprint = new MyStatPlayerCantSprint();
			m_character.CanSprint = false;
			m_character.WantsSprint = true;
			m_character.CurrentMovementState = MyCharacterMovementEnum.Sprinting;
			var values = new List<float>();
			// With sprint wanted but not possible, the value is 1 for 19 updates and then 0 for
			// the next 11.
			for (int i = 0; i < 30; i++)
			{
				cantSprint.Update();
				values.Add(cantSprint.CurrentValue);
			}
			Assert.Equal(Enumerable.Repeat(1f, 19).Concat(Enumerable.Repeat(0f, 11)), values);
			m_character.WantsSprint = false;
			cantSprint.Update();
			Assert.Equal(0f, cantSprint.CurrentValue);
		}

		[Fact]
		public void StatsReadTheCharacterAndTheSession()
		{
			m_character.StatComp.FoodRatio = 0.25f;
			m_character.StatComp.RadiationImmunityRatio = 0f;
			m_character.UsingEntity = new MyCryoChamber();
			MySession.Static.Settings.FoodConsumptionRate = 2f;
			MyStatBase[] stats = { new MyStatPlayerFood(), new MyStatPlayerRadiationImmunity(), new MyStatPlayerIsUsingCryoChamber(), new MySessionFoodConsumptionRate() };

			foreach (MyStatBase stat in stats)
				stat.Update();

			// Food 0.25 reads "25", immunity 0 reads "0", a cryo chamber in use reads "1" and a
			// consumption rate of 2 reads "2".
			Assert.Equal(new[] { "25", "0", "1", "2" }, stats.Select(s => s.ToString()));
		}

		private static MyDlcDefinition Dlc(uint id, bool canBuy, params string[] services)
		{
			// Passing no services gives a null filter, and the name and badge are built from the
			// id.
			return new MyDlcDefinition { AppId = id, CanBuy = canBuy, ServiceFilter = services.Length == 0 ? null : services.ToList(), Badge = "Badge" + id, DisplayName = MyStringId.GetOrCompute("Addon" + id) };
		}

		// The badge helper's first-commit namespace is left unnamed here: the helper is found by its class name.
		private static List<MyGuiControlDlcBadgeWall.MyBadge> GetBadges()
		{
			// Finds the type by its simple name across the game assembly and invokes its static,
			// parameterless GetBadges; Single throws if no type, or more than one, has that name.
			return (List<MyGuiControlDlcBadgeWall.MyBadge>)typeof(MyProgram).Assembly.GetTypes().Single(t => t.Name == "MyBadgeHelper").GetMethod("GetBadges").Invoke(null, null);
		}

		[Fact]
		public void BadgesListAddOnsForSaleLockedUntilOwned()
		{
			// The DLC table is shared static state, so it is emptied and given only the entries
			// this test needs.
			MyDLCs.DLCs.Clear();
			MyDLCs.DLCs[11] = Dlc(11, true);
			// Add-on 12 cannot be bought, so only 11 is listed; it stays Locked until it is marked
			// installed.
			MyDLCs.DLCs[12] = Dlc(12, false);

			MyGuiControlDlcBadgeWall.MyBadge badge = GetBadges().Single();
			Assert.Equal("Addon11", badge.DisplayName);
			Assert.Equal(MyGuiControlDlcBadgeWall.MyBannerStatus.Locked, badge.Status);

			MyGameService.MarkDlcInstalled(11);
			Assert.Equal(MyGuiControlDlcBadgeWall.MyBannerStatus.Unlocked, GetBadges().Single().Status);
		}

		[Fact]
		public void BadgesKeepToTheServiceAndArePurchasedWithoutIt()
		{
			MyDLCs.DLCs.Clear();
			MyDLCs.DLCs[21] = Dlc(21, true, "Other");
			// Add-on 21 is filtered to a service named Other and drops out; 22 names the current
			// service and stays.
			MyDLCs.DLCs[22] = Dlc(22, true, MyGameService.Service.ServiceName);
			Assert.Equal(new uint[] { 22 }, GetBadges().Select(b => b.DLCId));

			// With the game service inactive the badge reads Purchased; the finally block turns
			// the service back on for other tests.
			MyGameService.IsActive = false;
			try
			{
				Assert.Equal(MyGuiControlDlcBadgeWall.MyBannerStatus.Purchased, GetBadges().Single().Status);
			}
			finally
			{
				MyGameService.IsActive = true;
			}
		}

		[Fact]
		public void SeedItemsCountEquipAndUnequipTheSeed()
		{
			var seed = new MyDefinitionId(typeof(MyObjectBuilder_SeedItem), "Wheat");
			m_character.GetInventory().AddItems(3, new MyObjectBuilder_SeedItem { SubtypeName = "Wheat" });
			var radial = new MyRadialMenuItemSeed();
			radial.Init(new MyObjectBuilder_RadialMenuItemSeed { Label = "Seeds", Seed = seed });
			var toolbar = new MyToolbarItemSeed();
			Assert.True(toolbar.Init(new MyObjectBuilder_ToolbarItemSeed { DefinitionId = seed }));

			// The radial label counts the three seeds in the character's inventory.
			Assert.Equal("3", radial.Label.State);
			Assert.True(radial.Enabled());
			radial.Activate();
			Assert.Equal(seed, m_character.EquippedSeedItemId);
			// The first update after equipping reports only an icon text change.
			Assert.Equal(MyToolbarItem.ChangeInfo.IconText, toolbar.Update(null));
			Assert.True(toolbar.Enabled);

			m_character.GetInventory().RemoveItemsOfType(3, seed);
			// With the seeds gone, the update reports both icon text and enabled changes, and the
			// seed is unequipped.
			Assert.Equal(MyToolbarItem.ChangeInfo.IconText | MyToolbarItem.ChangeInfo.Enabled, toolbar.Update(null));
			Assert.Null(m_character.EquippedSeedItemId);
			Assert.False(toolbar.Enabled);
			Assert.False(radial.Enabled());
		}
	}
}
