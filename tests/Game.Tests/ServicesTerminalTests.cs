/*
 * Runs the services terminal view model on a functional block of a static grid that carries a grid
 * storage proxy and repair and salvage service components. Grids are added to MyEntities and the
 * terminal screen is created through the GUI screen factory. The tests drive its storage, repair
 * and salvage view models by commands and answer confirmation boxes with Yes. Storing takes a grid
 * out of the world into the stored list; retrieval places an order that counts down and can be
 * cancelled, expedited for credits, or deployed by hand or automatically. The local human player's
 * identity holds the balance that prices and payouts change.
 */
using System.Linq;
using EmptyKeys.UserInterface.Mvvm;
using Sandbox;
using Sandbox.Game.Entities;
using Sandbox.Game.Entities.Cube;
using Sandbox.Game.EntityComponents;
using Sandbox.Game.Screens.ViewModels.ServicesTerminal;
using Sandbox.Game.World;
using Sandbox.Graphics;
using Sandbox.Graphics.GUI;
using Sandbox.ModAPI;
using VRageMath;
using Xunit;

namespace Game.Tests
{
	public class ServicesTerminalTests
	{
		private readonly MyServicesTerminalViewModel m_terminal;
		private readonly MyIdentity m_player;

		public ServicesTerminalTests()
		{
			MyProgram.Boot();
			// The block and its components exist before the view model is built around the block
			// and its proxy.
			var block = new MyFunctionalBlock { CubeGrid = new MyCubeGrid { IsStatic = true } };
			var proxy = new MyGridStorageProxy(block);
			block.Components.Add(proxy);
			block.Components.Add(new MyRepairServiceComponent(block));
			block.Components.Add(new MySalvageServiceComponent(block));
			m_terminal = new MyServicesTerminalViewModel(block, proxy);
			m_player = MySession.Static.LocalHumanPlayer.Identity;
		}

		private static MyCubeGrid AddGrid(string name, int blocks = 1, long owner = 1)
		{
			// Owner 1 is the default; tests pass 0 for a grid the player search must skip and 2
			// for one that validation refuses.
			var grid = new MyCubeGrid { DisplayName = name, OwnerId = owner };
			for (int i = 0; i < blocks; i++)
				grid.Blocks.Add(new MySlimBlock());
			MyEntities.Add(grid);
			return grid;
		}

		private MyGridStorageViewModel Open()
		{
			ServiceManager.Instance.GetService<IMyGuiScreenFactoryService>().CreateScreen(m_terminal);
			return m_terminal.GridStorageViewModel;
		}

		/// <summary>
		/// The newest message box is the one taken to answer.
		/// </summary>
		private static MyGuiScreenMessageBox Box() => MyGuiSandbox.Screens.OfType<MyGuiScreenMessageBox>().Last();

		private static void Yes() => Box().Answer(MyGuiScreenMessageBox.ResultEnum.YES);

		private static bool InWorld(MyCubeGrid grid) => MyEntities.TryGetEntityById(grid.EntityId, out _);

		private static void Store(MyGridStorageViewModel storage, string name)
		{
			// Tab "2" shows nearby grids and "1" the stored ones; Store ends on "1" so a following
			// Pull finds the stored list showing.
			storage.GridStorageTabsCommand.Execute("2");
			storage.ActiveGridsViewModel.SelectedItem = storage.ActiveGridsViewModel.GridItems.Single(g => g.Name == name);
			storage.FunctionCommand.Execute(null);
			Yes();
			storage.GridStorageTabsCommand.Execute("1");
		}

		private static void Pull(MyGridStorageViewModel storage, string name)
		{
			storage.StoredGridsViewModel.SelectedItem = storage.StoredGridsViewModel.GridItems.Single(g => g.Name == name);
			storage.FunctionCommand.Execute(null);
			Yes();
		}

		[Fact]
		public void NearbyGridsAreSortedPagedSearchedAndTheListsSwitch()
		{
			// Ships are added in reverse order, so the list order shows sorting rather than
			// insertion order.
			for (int i = 24; i >= 0; i--)
				AddGrid("Ship " + i.ToString("00"));
			AddGrid("Rock", owner: 0);
			MatrixD far = MatrixD.Identity;
			far.Translation = new Vector3D(500, 0, 0);
			// Far sits 500 units away and never shows: the 25 ships plus Rock make 26 rows, two
			// pages of 20 and 6.
			AddGrid("Far").WorldMatrix = far;
			MyGridStorageViewModel storage = Open();
			MyActiveGridsViewModel active = storage.ActiveGridsViewModel;

			storage.GridStorageTabsCommand.Execute("2");
			Assert.Equal("ServicesTerminal_StoreGrid", storage.FunctionButtonText);
			Assert.Equal(2, active.TotalPages);
			Assert.Equal("Rock", active.GridItems[0].Name);
			// Rock sorts before the ships, so row 19 of the first page is Ship 18 and page two
			// starts at Ship 19.
			Assert.Equal("Ship 18", active.GridItems[19].Name);
			active.NextPageCommand.Execute(null);
			Assert.Equal(6, active.GridItems.Count);
			Assert.Equal("Ship 19", active.GridItems[0].Name);

			// Search ignores case.
			storage.SearchText = "ROCK";
			Assert.Equal("Rock", Assert.Single(active.GridItems).Name);
			// "player" matches the ships (20 on the first page) but not Rock, whose owner is 0.
			storage.SearchText = "player";
			Assert.Equal(20, active.GridItems.Count);
			Assert.Equal("Ship 00", active.GridItems[0].Name);

			storage.GridStorageTabsCommand.Execute("1");
			Assert.True(storage.StoredGridsViewModel.IsActive);
			Assert.Equal("ServicesTerminal_RetrieveGrid", storage.FunctionButtonText);
		}

		[Fact]
		public void AStoredGridLeavesTheWorldForTheStoredList()
		{
			MyCubeGrid beta = AddGrid("Beta", blocks: 3);
			AddGrid("Alpha");
			MyGridStorageViewModel storage = Open();

			Store(storage, "Beta");
			Store(storage, "Alpha");

			Assert.False(InWorld(beta));
			Assert.Empty(storage.ActiveGridsViewModel.GridItems);
			// The stored list is sorted by name, not by storing order, and the three-block Beta
			// shows a PCU of 3.
			Assert.Equal(new[] { "Alpha", "Beta" }, storage.StoredGridsViewModel.GridItems.Select(g => g.Name));
			Assert.Equal(3, storage.StoredGridsViewModel.GridItems[1].PCU);
		}

		[Fact]
		public void YesStoresTheGridThatTheBoxNamedAfterTheSelectionChanged()
		{
			MyCubeGrid beta = AddGrid("Beta");
			MyCubeGrid alpha = AddGrid("Alpha");
			MyGridStorageViewModel storage = Open();
			MyActiveGridsViewModel active = storage.ActiveGridsViewModel;
			storage.GridStorageTabsCommand.Execute("2");
			active.SelectedItem = active.GridItems.Single(g => g.Name == "Beta");
			// The box is raised for Beta; changing the selection before Yes does not change which
			// grid is stored.
			storage.FunctionCommand.Execute(null);

			active.SelectedItem = active.GridItems.Single(g => g.Name == "Alpha");
			Yes();

			Assert.False(InWorld(beta));
			Assert.True(InWorld(alpha));
		}

		[Fact]
		public void AGridThatTheValidationRefusesShowsTheErrorAndIsNotStored()
		{
			MyCubeGrid other = AddGrid("Other", owner: 2);
			MyGridStorageViewModel storage = Open();
			storage.GridStorageTabsCommand.Execute("2");
			storage.ActiveGridsViewModel.SelectedItem = storage.ActiveGridsViewModel.GridItems.Single();

			// An owner of 2 fails validation, so an error box shows instead of a confirmation and
			// the grid stays in the world.
			storage.FunctionCommand.Execute(null);

			Assert.Equal(MyMessageBoxStyleEnum.Error, Box().Style);
			Assert.Equal("ServicesTerminal_DialogOwnershipIssue_Body", Box().MessageText.ToString());
			Assert.True(InWorld(other));
			Assert.Empty(storage.StoredGridsViewModel.GridItems);
		}

		[Fact]
		public void ARetrievalOrderCountsDownAndIsCancelledExpeditedOrDeployed()
		{
			MyCubeGrid hauler = AddGrid("Hauler", blocks: 4);
			m_player.Balance = 100;
			MyGridStorageViewModel storage = Open();
			Store(storage, "Hauler");

			Pull(storage, "Hauler");
			// With four blocks, the order counts down from 4000 ms.
			Assert.Equal(4000, Assert.Single(storage.CurrentOrders).CountdownMs);
			var enroute = Assert.IsType<MyGridEnrouteViewModel>(storage.DeploymentControls);
			enroute.RetrievalCancellationCommand.Execute(null);
			Yes();
			Assert.Empty(storage.CurrentOrders);

			Pull(storage, "Hauler");
			// Expediting costs 2 of the 100 credits and makes the order ready for a manual deploy.
			enroute.ExpediteCommand.Execute(null);
			Assert.Equal(98, m_player.Balance);
			Assert.IsType<MyGridReadyToDeployViewModel>(storage.DeploymentControls).DeployCommand.Execute(null);
			Assert.True(InWorld(hauler));
			Assert.Equal("Hauler", Assert.Single(storage.ActiveGridsViewModel.GridItems).Name);

			Store(storage, "Hauler");
			// With auto deploy on, the grid is still out after 200 updates and back by 250, which
			// leaves the stored list empty.
			storage.DeploymentStatePanel.AutoDeployState = true;
			Pull(storage, "Hauler");
			for (int i = 0; i < 200; i++)
				MySession.Static.Update();
			Assert.False(InWorld(hauler));
			for (int i = 0; i < 50; i++)
				MySession.Static.Update();
			Assert.True(InWorld(hauler));
			Assert.Empty(storage.StoredGridsViewModel.GridItems);
		}

		[Fact]
		public void AStoredGridIsSharedAndDeleted()
		{
			AddGrid("Hauler");
			MyGridStorageViewModel storage = Open();
			Store(storage, "Hauler");
			MyStoredGridsViewModel stored = storage.StoredGridsViewModel;
			stored.SelectedItem = stored.GridItems.Single();
			Assert.Equal(MyStoredGridOwnershipKind.Identity, stored.SelectedItem.SelectedOwnershipKind.OwnershipKind);

			// Sharing turns identity ownership into faction ownership; the row is selected again
			// from the current list before it is deleted.
			stored.SwitchShareCommand.Execute(null);
			Assert.Equal(MyStoredGridOwnershipKind.Faction, stored.GridItems.Single().SelectedOwnershipKind.OwnershipKind);

			stored.SelectedItem = stored.GridItems.Single();
			stored.DeleteGridCommand.Execute(null);
			Yes();
			Assert.Empty(stored.GridItems);
		}

		[Fact]
		public void RepairQuotesTheDamageAndRepairsTheGridForItsPrice()
		{
			MyCubeGrid ship = AddGrid("Ship", blocks: 3);
			ship.Blocks[0].Integrity = 40;
			ship.Blocks[1].Integrity = 90;
			m_player.Balance = 1000;
			Open();
			MyRepairServiceViewModel repair = m_terminal.RepairServiceViewModel;
			repair.SelectedGrid = Assert.Single(repair.Grids);

			repair.GenerateRepairQuote.Execute(null);
			Assert.Equal(2, repair.ActiveQuote.DamagedBlocks);
			// The blocks at 40 and 90 integrity are the two damaged ones; accepting the 700 quote
			// leaves 300 of the 1000, and every block ends at full integrity.
			Assert.Equal("700", repair.ActiveQuote.TotalCost);
			repair.RejectOffer.Execute(null);
			Assert.Null(repair.ActiveQuote);

			repair.GenerateRepairQuote.Execute(null);
			repair.AcceptOffer.Execute(null);
			Assert.Equal(300, m_player.Balance);
			Assert.All(ship.Blocks, b => Assert.Equal(b.MaxIntegrity, b.Integrity));
			Assert.Equal("RepairService_RepairSuccess_Text", Box().MessageText.ToString());
		}

		[Fact]
		public void SalvageRemovesTheGridAndPaysWhatItIsWorth()
		{
			MyCubeGrid wreck = AddGrid("Wreck", blocks: 2);
			wreck.Blocks[0].Integrity = 50;
			Open();
			MySalvageServiceViewModel salvage = m_terminal.SalvageServiceViewModel;
			salvage.SelectedGrid = Assert.Single(salvage.Grids);

			salvage.GenerateQuote.Execute(null);
			// No balance is set beforehand, so after acceptance the balance equals the 300-credit
			// quote; the grid leaves both the world and the list.
			Assert.Equal("300 credits", salvage.ActiveQuote.TotalCost);
			salvage.AcceptOffer.Execute(null);

			Assert.Equal(300, m_player.Balance);
			Assert.False(InWorld(wreck));
			Assert.Empty(salvage.Grids);
		}
	}
}
