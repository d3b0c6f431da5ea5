/*
 * Holds the terms of a salvage contract: the position and prefab name of the grid to salvage, plus
 * the base terms of reward, collateral, duration, reputation, condition and acquire, success and
 * fail callbacks.
 */
using System;
using Sandbox.ModAPI.Contracts;
using VRage.Game.ModAPI;
using VRageMath;

namespace Sandbox.ModAPI.Contracts
{
	public class MyContractSalvage : IMyContractSalvage
	{
		// Other contract parameters

		public Vector3D GridPosition { get; set; }
		public string PrefabName { get; set; }

		public long TargetGridId { get; private set; }

		// Base contract

		public long StartBlockId { get; set; }

		public int MoneyReward { get; set; }
		public int Collateral { get; set; }

		public int Duration { get; set; }
		public int RewardReputation { get; set; }
		public int FailReputationPrice { get; set; }

		public IMyContractCondition ContractCondition { get; set; }

		public Action<long> OnContractAcquired { get; set; }
		public Action OnContractSucceeded { get; set; }
		public Action OnContractFailed { get; set; }

		public MyContractSalvage()
		{
		}

		/// <summary>
		/// Sets the base terms and the grid's position and prefab. The reputation values,
		/// ContractCondition and the callbacks keep their defaults until assigned.
		/// </summary>
		public MyContractSalvage(long startBlockId, int moneyReward, int collateral, int duration, Vector3D gridPosition, string prefabName)
		{
			StartBlockId = startBlockId;
			MoneyReward = moneyReward;
			Collateral = collateral;
			Duration = duration;

			GridPosition = gridPosition;
			PrefabName = prefabName;
		}
	}
}
