/*
 * Tests the plant management view model against a farm plot and an inventory, and opens its screen
 * through the GUI screen factory service. Planting takes the selected seed stack out of the
 * inventory. MySession updates let the plot grow, Refresh pulls the growth into the crop text, and
 * Harvest puts the crop into the inventory. Too few seeds, or a seed the plot does not list, raise
 * a warning box and plant nothing.
 */
using System;
using System.Linq;
using EmptyKeys.UserInterface.Mvvm;
using Sandbox;
using Sandbox.Common.ObjectBuilders;
using Sandbox.Game;
using Sandbox.Game.Entities;
using Sandbox.Game.Screens.ViewModels;
using Sandbox.Game.World;
using Sandbox.Graphics;
using Sandbox.Graphics.GUI;
using VRage.Game;
using Xunit;

namespace Game.Tests
{
	public class PlantManagementTests
	{
		private static readonly MyDefinitionId m_crop = new MyDefinitionId(typeof(MyObjectBuilder_ConsumableItem), "Wheat");
		private static readonly TimeSpan m_growTime = TimeSpan.FromSeconds(10);

		private readonly MyInventory m_inventory = new MyInventory();
		private readonly MyFarmPlotLogic m_plot;

		public PlantManagementTests()
		{
			MyProgram.Boot();
			// The plot accepts only WheatSeeds; the tests show 3 seeds are needed (2 are refused),
			// Wheat is the crop, 4 are harvested and growing takes ten seconds.
			m_plot = new MyFarmPlotLogic(m_inventory, new[] { "WheatSeeds" }, 3, m_crop, 4, m_growTime);
		}

		private MyPlantManagementViewModel OpenScreen()
		{
			var viewModel = new MyPlantManagementViewModel(m_inventory, m_plot);
			// The screen is built around the view model, which is handed back for the test to
			// drive.
			ServiceManager.Instance.GetService<IMyGuiScreenFactoryService>().CreateScreen(viewModel);
			return viewModel;
		}

		[Fact]
		public void PlantedSeedsGrowAndAreHarvestedIntoTheInventory()
		{
			m_inventory.AddItems(3, new MyObjectBuilder_SeedItem { SubtypeName = "WheatSeeds" });
			MyPlantManagementViewModel viewModel = OpenScreen();

			viewModel.SelectedInventoryItem = viewModel.InventoryItems.Single();
			viewModel.PlantCommand.Execute(null);

			Assert.True(viewModel.IsPlantPlanted);
			Assert.Empty(viewModel.InventoryItems);
			Assert.Empty(m_inventory.GetItems());

			TimeSpan plantedAt = MySession.Static.ElapsedGameTime;
			// Runs updates until game time is strictly past planting time plus ten seconds, so
			// growth reaches 100%.
			while (MySession.Static.ElapsedGameTime <= plantedAt + m_growTime)
				MySession.Static.Update();
			// Refresh is run so the crop text reads the grown state.
			viewModel.RefreshCommand.Execute(null);
			Assert.Equal("WheatSeeds: 100% grown", viewModel.CropInfoBody);

			viewModel.HarvestCommand.Execute(null);

			Assert.False(viewModel.IsPlantPlanted);
			Assert.Equal("Empty", viewModel.CropInfoBody);
			// One planting of three seeds yields four Wheat, which become the only inventory row.
			Assert.Equal(4, (int)m_inventory.GetItemAmount(m_crop));
			var row = viewModel.InventoryItems.Single();
			Assert.Equal(m_crop, row.InventoryItem.GetDefinitionId());
			Assert.Equal(4f, row.Amount);
			Assert.Empty(MyGuiSandbox.Screens.OfType<MyGuiScreenMessageBox>());

			// Once the screen is closed, a new seed does not change the rows: the same single row
			// remains.
			viewModel.ScreenBase.CloseScreen();
			m_inventory.AddItems(1, new MyObjectBuilder_SeedItem { SubtypeName = "WheatSeeds" });
			Assert.Same(row, viewModel.InventoryItems.Single());
		}

		[Theory]
		[InlineData("WheatSeeds", 2, "MessageBox_Text_InsufficientSeedsWarning")]
		[InlineData("BarleySeeds", 5, "MessageBox_Text_SeedNotAllowedWarning")]
		public void TooFewOrUnlistedSeedsShowTheWarningAndPlantNothing(string seed, int amount, string warning)
		{
			m_inventory.AddItems(amount, new MyObjectBuilder_SeedItem { SubtypeName = seed });
			MyPlantManagementViewModel viewModel = OpenScreen();

			// Either way the inventory holds one stack, which is selected before planting.
			viewModel.SelectedInventoryItem = viewModel.InventoryItems.Single();
			viewModel.PlantCommand.Execute(null);

			var box = MyGuiSandbox.Screens.OfType<MyGuiScreenMessageBox>().Single();
			Assert.Equal("MessageBox_Caption_UnableToPlantWarning", box.MessageCaption.ToString());
			Assert.Equal(warning, box.MessageText.ToString());
			// Answering the warning leaves the plot empty and the seed count as it was.
			box.Answer(MyGuiScreenMessageBox.ResultEnum.YES);
			Assert.False(m_plot.IsPlantPlanted);
			Assert.False(viewModel.IsPlantPlanted);
			Assert.Equal(amount, viewModel.InventoryItems.Single().Amount);
			Assert.Equal("Empty", viewModel.CropInfoBody);
		}
	}
}
