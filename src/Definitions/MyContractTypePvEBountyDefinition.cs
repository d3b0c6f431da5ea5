/*
 * Loads a PvE bounty contract type from its object builder: remark timing, duration, a distance
 * range, reputation loss for the target, a target faction type, a reward modifier range, a
 * reference mass, a money-reputation coefficient and target spawn groups. Init always runs the
 * base setup first. The bounty values are copied only when the builder has the bounty builder
 * type.
 */
using System.Collections.Generic;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.Game.ObjectBuilders.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_ContractTypePvEBountyDefinition))]
	public class MyContractTypePvEBountyDefinition : MyContractTypeDefinition
	{
		private class MyContractTypePvEBountyDefinitionActivator : IActivator, IActivator<MyContractTypePvEBountyDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyContractTypePvEBountyDefinition();
			}

			MyContractTypePvEBountyDefinition IActivator<MyContractTypePvEBountyDefinition>.CreateInstance()
			{
				return new MyContractTypePvEBountyDefinition();
			}
		}

		public int RemarkPeriodInS;
		public float RemarkVariance;
		public double DurationBaseTime;
		public double MinDistance;
		public double MaxDistance;
		public int ReputationLossForTarget;
		public string TargetFactionType;
		public float RewardModifierMin;
		public float RewardModifierMax;
		public float ReferenceMass;

		public long MoneyReputationCoeficient { get; set; }

		public List<MyBountySpawnGroupEntry> TargetSpawnGroups;

		protected override void Init(MyObjectBuilder_DefinitionBase builder)
		{
			base.Init(builder);
			var ob = builder as MyObjectBuilder_ContractTypePvEBountyDefinition;
			// For any other builder type only the base state is set, and every field here keeps
			// its default of zero or null.
			if (ob != null)
			{
				RemarkPeriodInS = ob.RemarkPeriodInS;
				RemarkVariance = ob.RemarkVariance;
				DurationBaseTime = ob.Duration_BaseTime;
				MinDistance = ob.MinDistance;
				MaxDistance = ob.MaxDistance;
				ReputationLossForTarget = ob.ReputationLossForTarget;
				TargetFactionType = ob.TargetFactionType;
				RewardModifierMin = ob.RewardModifierMin;
				RewardModifierMax = ob.RewardModifierMax;
				ReferenceMass = ob.ReferenceMass;
				MoneyReputationCoeficient = ob.MoneyReputationCoeficient;
				// Only the list reference is assigned, so the definition and the builder share one
				// list instance.
				TargetSpawnGroups = ob.TargetSpawnGroups;
			}
		}
	}
}
