/*
 * Presses buttons of the economy debug screen by their caption and checks the effects on a test
 * faction. The constructor boots the game and gives the faction tagged TRD two stations with one
 * store item each. It then registers the faction under id 1 and builds the screen. The tests cover
 * a local run, requests from a client with and without admin rights, station GPS markers and a
 * forced economy update.
 */
using System.Collections.Generic;
using System.Linq;
using Sandbox;
using Sandbox.Engine.Multiplayer;
using Sandbox.Game.Entities.Blocks;
using Sandbox.Game.Gui;
using Sandbox.Game.Multiplayer;
using Sandbox.Game.Screens.Helpers;
using Sandbox.Game.SessionComponents;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using VRageMath;
using Xunit;

namespace Game.Tests
{
	public class EconomyDebugScreenTests
	{
		private readonly MyFaction m_faction = new MyFaction { Tag = "TRD" };

		private readonly MyGuiScreenDebugEconomy m_screen;

		public EconomyDebugScreenTests()
		{
			MyProgram.Boot();
			for (long id = 1; id <= 2; id++)
			{
				// Station ids are 1 and 2, placed at x = 1000 and x = 2000.
				var station = new MyFactionStation { Id = id, Name = "Station " + id, Position = new Vector3D(id * 1000, 0, 0) };
				station.StoreItems.Add(new MyStoreItem { Id = id, PricePerUnit = 100 });
				m_faction.Stations.Add(station);
			}
			MySession.Static.Factions.Add(1, m_faction);
			m_screen = new MyGuiScreenDebugEconomy();
		}

		private void Press(string text)
		{
			// Single fails if no button, or more than one, has this caption.
			m_screen.Controls.OfType<MyGuiControlButton>().Single(b => b.Text == text).PressButton();
		}

		[Fact]
		public void ResetShopsEmptiesTheStoresAndVisitAllVisitsEveryStation()
		{
			Press("Reset Economy Shops");
			Press("Visit All Shops");

			Assert.All(m_faction.Stations, s => Assert.Empty(s.StoreItems));
			Assert.Equal(new long[] { 1, 2 }, MySession.Static.LocalHumanPlayer.VisitedStations);
		}

		[Fact]
		public void AClientsRequestRunsForAnAdminAndKicksAnyoneElse()
		{
			// With IsServer false the presses go out as client requests. The finally block puts
			// null back, so later tests run without this multiplayer object.
			MyMultiplayer.Static = new MyMultiplayer { IsServer = false };
			try
			{
				// Without admin rights the requests are expected to change nothing, and the
				// requesting player is removed from the session.
				MySession.Static.AdminUsers.Remove(Sync.MyId);
				Press("Reset Economy Shops");
				Press("Visit All Shops");
				Assert.All(m_faction.Stations, s => Assert.Single(s.StoreItems));
				Assert.Empty(MySession.Static.LocalHumanPlayer.VisitedStations);
				Assert.Null(MySession.Static.Players.GetPlayer(Sync.MyId));

				MySession.Static.AdminUsers.Add(Sync.MyId);
				Press("Reset Economy Shops");
				Assert.All(m_faction.Stations, s => Assert.Empty(s.StoreItems));
			}
			finally
			{
				MyMultiplayer.Static = null;
			}
		}

		[Fact]
		public void ShowStationsMarksEachStationAndForceUpdateTicksTheEconomyNow()
		{
			// Sixty session updates run before the buttons are pressed. The tick assert compares
			// at zero decimal places, so both values are rounded first.
			for (int frame = 0; frame < 60; frame++)
				MySession.Static.Update();

			Press("Show factions stations");
			Press("Force economy update");

			var gpss = new List<MyGps>();
			MySession.Static.Gpss.GetGpsList(MySession.Static.LocalPlayerId, gpss);
			// The names are sorted so that the order in which markers were added does not matter.
			Assert.Equal(new[] { "None-TRD.Station 1", "None-TRD.Station 2" }, gpss.Select(g => g.Name).OrderBy(n => n));
			Assert.Equal(1000, MySession.Static.GetComponent<MySessionComponentEconomy>().LastEconomyTick, 0);
		}
	}
}
