/*
 * Holds a list of store items with offer and order bonuses and a faction station, all set once.
 * The list is stored as given, so later caller changes show through.
 */
using System.Collections.Generic;
using VRage.Game.ModAPI;

namespace Sandbox.Game.Entities.Blocks
{
	public class StoreItemsWithEconomyStats
	{
		public List<MyStoreItem> StoreItems { get; }
		public float OffersBonus { get; }
		public float OrdersBonus { get; }
		public IMyFactionStation FactionStation { get; }
		
		public StoreItemsWithEconomyStats(List<MyStoreItem> storeItems, float offersBonus, float ordersBonus, IMyFactionStation factionStation)
		{
			this.StoreItems = storeItems;
			this.OffersBonus = offersBonus;
			this.OrdersBonus = ordersBonus;
			this.FactionStation = factionStation;
		}
	}
}
