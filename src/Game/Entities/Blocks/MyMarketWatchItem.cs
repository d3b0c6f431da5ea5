/*
 * Serializable record of one store item as shown in a market listing, with distance, station
 * position, names and bonuses. The parameterless constructor leaves every property at its default.
 */
using System;
using VRage.Serialization;
using VRageMath;

namespace Sandbox.Game.Entities.Blocks
{
	[Serializable]
	public class MyMarketWatchItem
	{
		public MyStoreItem StoreItem { get; set; }
		public double Distance { get; set; }
		public Vector3D StationGridPosition { get; set; }
		[Nullable]
		public string StationName { get; set; }
		[Nullable]
		public string StoreName { get; set; }
		[Nullable]
		public string FactionName { get; set; }
		public float OfferBonus { get; set; }
		public float OrderBonus { get; set; }

		public MyMarketWatchItem()
		{
		}

		/// <summary>
		/// StoreName is not a parameter, so it stays null after this constructor.
		/// </summary>
		public MyMarketWatchItem(
			MyStoreItem storeItem,
			double distance,
			Vector3D stationGridPosition,
			string stationName,
			string factionName,
			float offerBonus,
			float orderBonus)
		{
			StoreItem = storeItem;
			Distance = distance;
			StationGridPosition = stationGridPosition;
			StationName = stationName;
			FactionName = factionName;
			OfferBonus = offerBonus;
			OrderBonus = orderBonus;
		}
	}
}
