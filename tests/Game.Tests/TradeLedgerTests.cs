/*
 * Tests the trade ledger opened by its radial menu action. It covers the market watch search over
 * faction stations and player stores, station price bonuses, sorting, GPS markers, the active
 * contracts tab, and the ledger refusing to open over another gameplay screen. Search builds a
 * Traders faction holding the given stations, opens the ledger, picks a listing type and searches
 * for "plate". Listing type 1 gives offers sorted cheapest first and 0 gives orders sorted highest
 * first; a selected result can become a GPS marker for the local player.
 */
using System.Collections.Generic;
using System.Linq;
using EmptyKeys.UserInterface;
using EmptyKeys.UserInterface.Controls;
using Sandbox;
using Sandbox.Game.Entities.Blocks;
using Sandbox.Game.Gui;
using Sandbox.Game.Screens.Helpers;
using Sandbox.Game.Screens.Helpers.RadialMenuActions;
using Sandbox.Game.Screens.Models;
using Sandbox.Game.Screens.ViewModels;
using Sandbox.Game.World;
using Sandbox.Graphics;
using Sandbox.Graphics.GUI;
using VRage.Game;
using VRage.Game.ObjectBuilders.Components.Contracts;
using VRage.ObjectBuilders;
using VRageMath;
using Xunit;

namespace Game.Tests
{
	public class TradeLedgerTests
	{
		private static readonly MyDefinitionId m_plate = new MyDefinitionId(typeof(MyObjectBuilder_ComponentDefinition), "Plate");

		public TradeLedgerTests()
		{
			MyProgram.Boot();
		}

		private static MyTradeLedgerViewModel OpenLedger()
		{
			new MyActionTradeLedgerScreen().ExecuteAction();
			// The view model is read back from the host screen that the action made the active
			// gameplay screen; the casts throw if another kind of screen is there.
			return (MyTradeLedgerViewModel)((MyGuiScreenViewModelHost)MyGuiScreenGamePlay.ActiveGameplayScreen).ViewModel;
		}

		private static MyFactionStation Station(long id, Vector3D position, string item, int price, MyStoreItemTypes type = MyStoreItemTypes.Offer)
		{
			var station = new MyFactionStation { Id = id, Name = "Station " + id, Position = position };
			// Each station gets one store item of ten units, whose Id repeats the station id.
			station.StoreItems.Add(new MyStoreItem { Id = id, Item = new MyDefinitionId(typeof(MyObjectBuilder_ComponentDefinition), item), StoreItemType = type, Amount = 10, PricePerUnit = price });
			return station;
		}

		private static MyMarketWatchViewModel Search(int listingType, params MyFactionStation[] stations)
		{
			var faction = new MyFaction { Tag = "TRD", Name = "Traders" };
			faction.Stations.AddRange(stations);
			// The faction is added under key 1, so Search can run only once per test.
			MySession.Static.Factions.Add(1, faction);
			MyMarketWatchViewModel market = OpenLedger().MarketWatchViewModel;
			market.SelectedListingTypesIndex = listingType;
			market.SearchText = "plate";
			market.SearchCommand.Execute(null);
			return market;
		}

		[Fact]
		public void SearchListsTheStationsSellingThePickedItemCheapestFirstAndMarksOne()
		{
			// Station 3 sells Motor and is left out; Plate at 90 and 120 is sorted cheapest first.
			MyMarketWatchViewModel market = Search(1, Station(1, new Vector3D(1000, 0, 0), "Plate", 120), Station(2, new Vector3D(0, 2000, 0), "Plate", 90), Station(3, new Vector3D(0, 0, 3000), "Motor", 50));

			Assert.Equal(new[] { 90, 120 }, market.SearchResults.Select(r => r.PricePerUnit));
			Assert.Equal(new[] { "Station 2", "Station 1" }, market.SearchResults.Select(r => r.StationName));
			// Station 2 sits 2000 units along Y, and its distance reads "2 km".
			Assert.Equal("2 km", market.SearchResults[0].DistanceFormatted);

			market.SelectedMarketItem = market.SearchResults[0];
			market.CreateGPSMarkerCommand.Execute(null);

			var gpss = new List<MyGps>();
			// The marker takes the selected station's name and position.
			MySession.Static.Gpss.GetGpsList(MySession.Static.LocalPlayerId, gpss);
			Assert.Equal("Station 2", gpss.Single().Name);
			Assert.Equal(new Vector3D(0, 2000, 0), gpss.Single().Coords);
		}

		[Fact]
		public void PlayerStoresAreFoundOnlyWhenSwitchedOnAndTheirMarkerIsNamedAfterTheStore()
		{
			// A player store is registered with the session, and search finds it while player
			// store search is on.
			var store = new MyStoreBlock { Name = "Corner shop", Position = new Vector3D(0, 0, 500) };
			store.StoreItems.Add(new MyStoreItem { Id = 9, Item = m_plate, Amount = 5, PricePerUnit = 100 });
			MySession.Static.PlayerStores.Add(store);
			MyMarketWatchViewModel market = Search(1);

			market.SelectedMarketItem = Assert.Single(market.SearchResults);
			market.CreateGPSMarkerCommand.Execute(null);
			var gpss = new List<MyGps>();
			MySession.Static.Gpss.GetGpsList(MySession.Static.LocalPlayerId, gpss);
			Assert.Equal("Corner shop", gpss.Single().Name);

			// With player store search off, the same search finds nothing.
			market.IsPlayerStoresSearchEnabled = false;
			market.SearchCommand.Execute(null);
			Assert.Empty(market.SearchResults);
		}

		[Fact]
		public void StationBonusesLowerOffersAndRaiseOrdersBeforeSorting()
		{
			MyFactionStation bonus = Station(1, new Vector3D(1000, 0, 0), "Plate", 100);
			// Offer 100 less the 30% bonus is 70, and order 60 plus the 50% bonus is 90; the plain
			// station keeps offer 80 and order 70.
			bonus.OffersBonus = 0.3f;
			bonus.OrdersBonus = 0.5f;
			bonus.StoreItems.Add(new MyStoreItem { Id = 11, Item = m_plate, StoreItemType = MyStoreItemTypes.Order, Amount = 10, PricePerUnit = 60 });
			MyFactionStation plain = Station(2, new Vector3D(2000, 0, 0), "Plate", 80);
			plain.StoreItems.Add(new MyStoreItem { Id = 12, Item = m_plate, StoreItemType = MyStoreItemTypes.Order, Amount = 10, PricePerUnit = 70 });
			MyMarketWatchViewModel market = Search(1, bonus, plain);

			// Offers come cheapest first: 70 then 80.
			Assert.Equal(new[] { 70, 80 }, market.SearchResults.Select(r => r.PricePerUnit));

			market.SelectedListingTypesIndex = 0;
			market.SearchCommand.Execute(null);
			// Orders come highest first: 90 then 70.
			Assert.Equal(new[] { 90, 70 }, market.SearchResults.Select(r => r.PricePerUnit));
		}

		[Fact]
		public void OrdersListHighestPriceFirstAndAColumnClickSortsByIt()
		{
			// Station 3 lists an offer, so listing 0 shows only the two orders, 70 before 60.
			MyMarketWatchViewModel market = Search(0, Station(1, new Vector3D(3000, 0, 0), "Plate", 70, MyStoreItemTypes.Order), Station(2, new Vector3D(1000, 0, 0), "Plate", 60, MyStoreItemTypes.Order), Station(3, new Vector3D(2000, 0, 0), "Plate", 80));

			Assert.Equal(new[] { 70, 60 }, market.SearchResults.Select(r => r.PricePerUnit));

			var column = new DataGridColumn { SortMemberPath = "Distance" };
			// Sorting by Distance ascending puts station 2 (1000 away, price 60) before station 1
			// (3000 away, price 70).
			market.SortResultCommand.Execute(new DataGridSortingEventArgs(column));

			Assert.Equal(ListSortDirection.Ascending, column.SortDirection);
			Assert.Equal(new[] { 60, 70 }, market.SearchResults.Select(r => r.PricePerUnit));
		}

		[Fact]
		public void ActiveContractsTabShowsTheHaulingContractFromItsBuilder()
		{
			MySession.Static.LocalPlayerActiveContracts.Add(new MyObjectBuilder_ContractGridHauling
			{
				Id = 1234,
				DeliverDistance = 12345,
				IsPlanetaryDestination = true,
				ContractTypeDefinitionId = new SerializableDefinitionId(typeof(MyObjectBuilder_ContractTypeGridHaulingDefinition), "GridHauling")
			});

			var hauling = Assert.IsType<MyContractModelGridHauling>(OpenLedger().ActiveContractsViewModel.ActiveContracts.Single());

			// A distance of 12345 shows as 12.3 km.
			Assert.Equal("12.3 km", hauling.DeliverDistance_Formatted);
			Assert.Equal("ContractScreen_GridHauling_Destination_Planet", hauling.Destination_Formatted);
			Assert.Equal("ContractScreen_GridHauling_Risk_Moderate", hauling.RiskLevel_Formatted);
			Assert.Equal("ContractScreen_GridHauling_Description_4", hauling.Description);
		}

		[Fact]
		public void LedgerDoesNotOpenWhileAnotherGameplayScreenIsActive()
		{
			OpenLedger();
			// A second run while the ledger is the active gameplay screen opens nothing more.
			new MyActionTradeLedgerScreen().ExecuteAction();

			Assert.Single(MyGuiSandbox.Screens);
		}
	}
}
