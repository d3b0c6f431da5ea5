/*
 * Holds the terms of a PvE bounty contract: the target faction, a world position and the spawn
 * group definition to target. It also holds the base terms of reward, collateral, duration,
 * reputation, condition and the acquire, success and fail callbacks. Every value is a public
 * settable property, so a caller can build an empty instance and fill it in.
 */
using System;
using Sandbox.ModAPI.Contracts;
using VRage.Game;
using VRage.Game.ModAPI;
using VRageMath;

namespace Sandbox.ModAPI.Contracts
{
	public class MyContractPvEBounty : IMyContractPvEBounty
	{
		// Other contract parameters

		public long TargetFactionId { get; set; }
		public Vector3D TargetPosition { get; set; }
		
		public MyDefinitionId TargetSpawnGroup { get; set; }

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

		public MyContractPvEBounty()
		{
		}

		/// <summary>
		/// Sets the base terms and the bounty target. The reputation values, ContractCondition and
		/// the callbacks stay at zero or null until assigned.
		/// </summary>
		public MyContractPvEBounty(long startBlockId, int moneyReward, int collateral, int duration, long targetFactionId, Vector3D targetPosition, MyDefinitionId targetSpawnGroup)
		{
			StartBlockId = startBlockId;
			MoneyReward = moneyReward;
			Collateral = collateral;
			Duration = duration;

			TargetFactionId = targetFactionId;
			TargetPosition = targetPosition;
			TargetSpawnGroup = targetSpawnGroup;
		}
	}
}
