// Stand-in for the mod API's contract interfaces, with the members that the contract records declare.
using System;
using VRage.Game;
using VRage.Game.ModAPI;
using VRageMath;

namespace Sandbox.ModAPI.Contracts
{
	public interface IMyContract
	{
		long StartBlockId { get; }
		int MoneyReward { get; }
		int Collateral { get; }
		int Duration { get; }
		int RewardReputation { get; }
		int FailReputationPrice { get; }
		IMyContractCondition ContractCondition { get; }
		Action<long> OnContractAcquired { get; set; }
		Action OnContractSucceeded { get; set; }
		Action OnContractFailed { get; set; }
	}

	public interface IMyContractGridHauling : IMyContract
	{
		long TargetGridId { get; }
		Vector3D GridPosition { get; }
		string PrefabName { get; }
		int RiskLevel { get; }
	}

	public interface IMyContractPvEBounty : IMyContract
	{
		long TargetFactionId { get; }
		Vector3D TargetPosition { get; }
		MyDefinitionId TargetSpawnGroup { get; }
	}

	public interface IMyContractSalvage : IMyContract
	{
		Vector3D GridPosition { get; }
		string PrefabName { get; }
		long TargetGridId { get; }
	}
}
