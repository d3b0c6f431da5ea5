// Stand-in for the engine's session settings builder: the world's settings as the files read and write them.
namespace VRage.Game
{
	/// <summary>
	/// The settings of a new world.
	/// </summary>
	public class MyObjectBuilder_SessionSettings
	{
		/// <summary>
		/// This stub has only these fields, as plain fields with fixed defaults; the game's session
		/// settings builder also holds settings such as the game mode and the player limit, which
		/// do not exist here.
		/// </summary>
		public float FoodConsumptionRate = 1f;
		public int GridStorageMaxPerPlayer = 10;
		public float GridStorageRetrievalTimeMultiplier = 1f;
		public int GridStorageQueueLimit = 1;
		public float GridStorageExpediteFactor = 0.5f;
		public MyBlockLimitsEnabledEnum BlockLimitsEnabled = MyBlockLimitsEnabledEnum.GLOBALLY;
		public int TotalPCU = 100000;
		public bool AdaptiveSimulationQuality = true;
		public float AssemblerEfficiencyMultiplier = 3f;
		public bool AutoHealing = true;
		public float BlocksInventorySizeMultiplier = 1f;
		public int BroadcastControllerMaxOfflineTransmitDistance = 100;
		public bool CargoShipsEnabled = true;
		public bool DestructibleBlocks = true;
		public bool Enable3rdPersonView = true;
		public bool EnableAutorespawn = true;
		public bool EnableBountyContracts = true;
		public bool EnableContainerDrops = true;
		public bool EnableConvertToStation = true;
		public bool EnableCopyPaste = true;
		public bool EnableDrones = true;
		public bool EnableEconomy = true;
		public bool EnableEncounters = true;
		public bool EnableFriendlyFire = true;
		public bool EnableGamepadAimAssist = true;
		public bool EnableIngameScripts = true;
		public bool EnableJetpack = true;
		public bool EnableOxygen = true;
		public bool EnableOxygenPressurization = true;
		public bool EnablePlanetaryEncounters = true;
		public bool EnableRadiation = true;
		public bool EnableReducedStatsOnRespawn;
		public bool EnableRemoteBlockRemoval = true;
		public bool EnableResearch = true;
		public bool EnableRespawnShips = true;
		public bool EnableShareInertiaTensor;
		public bool EnableSpaceSuitRespawn = true;
		public bool EnableSpectator;
		public bool EnableSpiders;
		public bool EnableSubgridDamage;
		public bool EnableSunRotation = true;
		public bool EnableSupergridding;
		public bool EnableSurvivalBuffs = true;
		public bool EnableToolShake = true;
		public bool EnableUnsafePistonImpulses;
		public bool EnableUnsafeRotorTorques;
		public bool EnableVoxelDestruction = true;
		public bool EnableVoxelHand = true;
		public bool EnableWolfs;
		public float EncounterDensity = 0.35f;
		public MyEnvironmentHostilityEnum EnvironmentHostility = MyEnvironmentHostilityEnum.NORMAL;
		public int GlobalEncounterCap = 2;
		public bool GridStorageAllowsInventory;
		public float GrinderSpeedMultiplier = 2f;
		public float InventorySizeMultiplier = 3f;
		public int MaxBlocksPerPlayer = 100000;
		public short MaxFloatingObjects = 56;
		public int MaxGridSize = 50000;
		public int MinimumWorldSize;
		public MyOnlineModeEnum OnlineMode = MyOnlineModeEnum.OFFLINE;
		public int OptimalSpawnDistance = 16000;
		public bool? PermanentDeath = false;
		public float ProceduralDensity = 0.35f;
		public bool RealisticSound;
		public float RefinerySpeedMultiplier = 3f;
		public float ReputationDecayRate = 0.5f;
		public bool ResetOwnership;
		public bool RespawnShipDelete;
		public bool ScrapEnabled = true;
		public bool ShowPlayerNamesOnHud = true;
		public float SolarRadiationIntensity = 1f;
		public float SpawnShipTimeMultiplier = 1f;
		public bool SpawnWithTools = true;
		public bool StationVoxelSupport;
		public float SunRotationIntervalMinutes = 120f;
		public bool TemporaryContainers = true;
		public bool ThrusterDamage = true;
		public short TotalBotLimit = 32;
		public int ViewDistance = 15000;
		public int VoxelGeneratorVersion = 4;
		public bool WeaponsEnabled = true;
		public bool WeatherLightingDamage;
		public bool WeatherSystem = true;
		public float WelderSpeedMultiplier = 2f;
		public int WorldSizeKm;
	}
}
