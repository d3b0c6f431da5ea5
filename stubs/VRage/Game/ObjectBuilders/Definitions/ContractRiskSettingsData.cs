// Stand-in for the engine's contract data builders: the risk block and the prefab and spawn-group entries of contract types.
using System.Collections.Generic;
using VRage.ObjectBuilders;

namespace VRage.Game.ObjectBuilders.Definitions
{
	public class ContractRiskSettingsData
	{
		public int RiskLevel;
		public float HostileSpawnChance;
		public int MaxSpawnEvents;
		public float MinDistanceFromStation;
		public List<string> SpawnGroups;
		public List<string> AtmosphericSpawnGroups;
		public float MinSpawnDelaySeconds;
		public float MaxSpawnDelaySeconds;
		public float MinSecondsBetweenSpawns;
		public float RewardMultiplier;
	}

	public class MyGridPrefabEntry
	{
		public string PrefabName;
		public float WeightMultiplier;
	}

	public class MyBountySpawnGroupEntry
	{
		public SerializableDefinitionId SpawnGroup;
		public float RewardMultiplier;
	}
}
