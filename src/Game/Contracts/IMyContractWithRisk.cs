using Sandbox.Definitions;
using VRageMath;

namespace Sandbox.Game.Contracts
{
    /// <summary>
    /// Interface for contracts that have risk/danger mechanics.
    /// Contracts with risk can spawn hostile encounters during their duration.
    /// </summary>
    public interface IMyContractWithRisk
    {
        /// <summary>
        /// Risk settings for this contract (RiskLevel, HostileSpawnChance, SpawnGroups, etc.)
        /// </summary>
        MyContractRiskSettings RiskSettings { get; }

        /// <summary>
        /// Number of spawn events remaining for this contract.
        /// </summary>
        int SpawnEventsRemaining { get; set; }

        /// <summary>
        /// Position of the starting station, used for spawn distance calculations.
        /// </summary>
        Vector3D StartStationPosition { get; }

        /// <summary>
        /// Position of the ending station, used for spawn distance calculations.
        /// </summary>
        Vector3D EndStationPosition { get; }
    }
}
