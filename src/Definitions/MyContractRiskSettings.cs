using System.Collections.Generic;
using VRage.Game;
using VRage.Game.ObjectBuilders.Definitions;

namespace Sandbox.Definitions
{
    /// <summary>
    /// Contains risk/danger settings for a contract type.
    /// Embedded within contract definitions that support risk mechanics.
    /// </summary>
    public struct MyContractRiskSettings
    {
        /// <summary>
        /// How dangerous is the contract location? 0 = safe
        /// </summary>
        public int RiskLevel;

        /// <summary>
        /// Chance that a hostile spawn event will trigger during the contract duration
        /// </summary>
        public float HostileSpawnChance;

        /// <summary>
        /// Maximum number of spawn events that will trigger during the contract
        /// </summary>
        public int MaxSpawnEvents;

        /// <summary>
        /// Minimum distance from start/end stations for hostile spawns
        /// </summary>
        public float MinDistanceFromStation;

        /// <summary>
        /// Spawn group subtypes to use for hostile encounters
        /// </summary>
        public List<string> SpawnGroups;

        /// <summary>
        /// Spawn group subtypes to use for atmospheric encounters (when on planet)
        /// </summary>
        public List<string> AtmosphericSpawnGroups;

        /// <summary>
        /// Minimum delay before first spawn event (seconds)
        /// </summary>
        public float MinSpawnDelaySeconds;

        /// <summary>
        /// Maximum delay before first spawn event (seconds)
        /// </summary>
        public float MaxSpawnDelaySeconds;

        /// <summary>
        /// Minimum time between spawn events (seconds)
        /// </summary>
        public float MinSecondsBetweenSpawns;

        /// <summary>
        /// Reward multiplier for contracts on this route (higher = more dangerous)
        /// </summary>
        public float RewardMultiplier;

        /// <summary>
        /// Returns true if this contract has any risk enabled (RiskLevel > 0 and has spawn groups)
        /// </summary>
        public bool HasRisk => RiskLevel > 0 && SpawnGroups != null && SpawnGroups.Count > 0;

        /// <summary>
        /// Creates risk settings from an object builder, with null-safe defaults
        /// </summary>
        public static MyContractRiskSettings FromData(ContractRiskSettingsData ob)
        {
            // Missing data gives all-zero settings with null spawn lists, which HasRisk treats as
            // no risk.
            if (ob == null)
                return default;

            // Spawn lists are shared with the data object, not copied; changing one changes the
            // other.
            return new MyContractRiskSettings
            {
                RiskLevel = ob.RiskLevel,
                HostileSpawnChance = ob.HostileSpawnChance,
                MaxSpawnEvents = ob.MaxSpawnEvents,
                MinDistanceFromStation = ob.MinDistanceFromStation,
                SpawnGroups = ob.SpawnGroups,
                AtmosphericSpawnGroups = ob.AtmosphericSpawnGroups,
                MinSpawnDelaySeconds = ob.MinSpawnDelaySeconds,
                MaxSpawnDelaySeconds = ob.MaxSpawnDelaySeconds,
                MinSecondsBetweenSpawns = ob.MinSecondsBetweenSpawns,
                RewardMultiplier = ob.RewardMultiplier
            };
        }
    }
}
