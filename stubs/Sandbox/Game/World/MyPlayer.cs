// Stand-in for the game's player and identity.
using System;
using System.Collections.Generic;
using System.Linq;
using Sandbox.Game.Entities.Blocks;
using Sandbox.Game.Entities.Character;
using Sandbox.Game.SessionComponents;
using VRage.Game;
using VRageMath;

namespace Sandbox.Game.World
{
	public class MyPlayer
	{
		public MyPlayer(MyIdentity identity)
		{
			Identity = identity;
		}

		public MyIdentity Identity { get; }

		public MyCharacter Character { get; set; }

		public string DisplayName => Identity.DisplayName;

		public List<long> VisitedStations { get; } = new List<long>();

		public void AddVisitedStation(long stationId)
		{
			if (!VisitedStations.Contains(stationId))
				VisitedStations.Add(stationId);
		}

		/// <summary>
		/// The market search that would go to the server (single player: it runs at once): the store
		/// items of the factions' stations that list the item, each with its station, and, when asked,
		/// those of the players' stores, each with its store name; then the economy's last tick.
		/// areOffers is the player's side: a player's offer sells to a station's order.
		/// </summary>
		public void RequestMarketWatchItems(Action<List<MyMarketWatchItem>, double> callback, MyDefinitionId id, bool areOffers, bool includePlayerStores)
		{
			MyStoreItemTypes listingType = areOffers ? MyStoreItemTypes.Order : MyStoreItemTypes.Offer;
			Vector3D playerPosition = Character != null ? Character.PositionComp.GetPosition() : Vector3D.Zero;
			bool Listed(MyStoreItem storeItem) => storeItem.Item == id && storeItem.StoreItemType == listingType;
			var result = new List<MyMarketWatchItem>();
			foreach (MyFaction faction in MySession.Static.Factions.Values)
			{
				foreach (MyFactionStation station in faction.Stations)
				{
					var stats = new StoreItemsWithEconomyStats(station.StoreItems, station.OffersBonus, station.OrdersBonus, station);
					foreach (MyStoreItem storeItem in stats.StoreItems.Where(Listed))
						result.Add(new MyMarketWatchItem(storeItem, Vector3D.Distance(playerPosition, station.Position), station.Position, station.Name, faction.Name, stats.OffersBonus, stats.OrdersBonus));
				}
			}
			if (includePlayerStores)
			{
				foreach (MyStoreBlock store in MySession.Static.PlayerStores)
				{
					foreach (MyStoreItem storeItem in store.StoreItems.Where(Listed))
						result.Add(new MyMarketWatchItem(storeItem, Vector3D.Distance(playerPosition, store.Position), store.Position, null, null, 0, 0) { StoreName = store.Name });
				}
			}
			MySessionComponentEconomy economy = MySession.Static.GetComponent<MySessionComponentEconomy>();
			callback(result, economy != null ? economy.LastEconomyTick : 0);
		}
	}

	public class MyIdentity
	{
		public MyIdentity(long identityId, string displayName)
		{
			IdentityId = identityId;
			DisplayName = displayName;
		}

		public long IdentityId { get; }

		public string DisplayName { get; set; }

		public string DisplayPlatformName => DisplayName;

		public MyBlockLimits BlockLimits { get; } = new MyBlockLimits();

		public long Balance { get; set; }

		public int GetMaxPCU()
		{
			return MySession.Static.TotalPCU;
		}
	}
}
