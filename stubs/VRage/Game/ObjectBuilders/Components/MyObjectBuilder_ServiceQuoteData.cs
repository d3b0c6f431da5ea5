// Stand-in for the engine's builder of a repair quote.
namespace VRage.Game.ObjectBuilders.Components
{
	public class MyObjectBuilder_ServiceQuoteData
	{
		public long GridEntityId;
		public string GridName;
		public bool IsLargeGrid;
		public int TotalBlocks;
		public int DamagedBlocks;
		public float ReputationBonus;
		public long TotalCost;
	}
}
