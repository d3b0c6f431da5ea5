/*
 * Holds the terms of a grid hauling contract: the grid to haul, its position and prefab, a risk
 * level, and the reward, collateral, duration, reputation, condition and callbacks shared with the
 * other contract types. All values are settable properties, except ContractCondition, which only
 * this class can set.
 */
using System;
using Sandbox.ModAPI.Contracts;
using VRage.Game.ModAPI;
using VRageMath;

namespace Sandbox.ModAPI.Contracts
{
	public class MyContractGridHauling : IMyContractGridHauling
	{
		// Other contract parameters

		public long TargetGridId { get; set; }
		public Vector3D GridPosition { get; set; }
		public string PrefabName { get; set; }
		public int RiskLevel { get; set; }

		// Base contract

		public long StartBlockId { get; set; }

		public int MoneyReward { get; set; }
		public int Collateral { get; set; }

		public int Duration { get; set; }
		public int RewardReputation { get; set; }
		public int FailReputationPrice { get; set; }

		public IMyContractCondition ContractCondition { get; private set; }

		public Action<long> OnContractAcquired { get; set; }
		public Action OnContractSucceeded { get; set; }
		public Action OnContractFailed { get; set; }

		public MyContractGridHauling()
		{
		}

		/// <summary>
		/// Sets the base terms plus the target grid and risk level. GridPosition, PrefabName, the
		/// reputation values and the callbacks keep their defaults until a caller assigns them.
		/// </summary>
		public MyContractGridHauling(long startBlockId, int moneyReward, int collateral, int duration, long targetGridId, int riskLevel)
		{
			StartBlockId = startBlockId;
			MoneyReward = moneyReward;
			Collateral = collateral;
			Duration = duration;

			TargetGridId = targetGridId;
			RiskLevel = riskLevel;
		}
	}
}
