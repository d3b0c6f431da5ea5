// Stand-in for the engine's builder of a salvage quote.
namespace VRage.Game.ObjectBuilders.Components
{
	public class MyObjectBuilder_SalvageServiceQuote
	{
		public long GridEntityId;
		public string GridName;
		public bool IsLargeGrid;
		public int NumberOfBlocks;
		public bool IsInventoryEmpty;
		public float ReputationBonus;
		public long TotalOffered;
		public bool Failed;
	}
}
