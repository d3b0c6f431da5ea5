// Stand-in for the engine's session settings builder: the world's settings as the files read and write them.
namespace VRage.Game
{
	public class MyObjectBuilder_SessionSettings
	{
		public float FoodConsumptionRate = 1f;
		public int GridStorageMaxPerPlayer = 10;

		public float GridStorageRetrievalTimeMultiplier = 1f;

		public int GridStorageQueueLimit = 1;

		public float GridStorageExpediteFactor = 0.5f;

		public MyBlockLimitsEnabledEnum BlockLimitsEnabled = MyBlockLimitsEnabledEnum.NONE;

		public int TotalPCU = 100000;
	}
}
