/*
 * Radiation stat definition. Init runs the base setup, then copies every value from the builder
 * clamped into a fixed range; the nested activator creates empty instances for both interfaces.
 */
using VRage.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRageMath;
using Sandbox.Definitions;

namespace Sandbox.Game.Definitions.Components
{
	[MyDefinitionType(typeof(MyObjectBuilder_RadiationStatDefinition))]
	public class MyRadiationStatDefinition : MyEntityStatDefinition
	{
		private class MyRadiationStatDefinitionActivator : IActivator, IActivator<MyRadiationStatDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyRadiationStatDefinition();
			}

			MyRadiationStatDefinition IActivator<MyRadiationStatDefinition>.CreateInstance()
			{
				return new MyRadiationStatDefinition();
			}
		}

		public float CriticalLevel;
		public float CriticalLevelDamageChance;
		public float CriticalLevelDamageAmount;
		public float DamageLevel;
		public float DamageLevelDamageAmount;
		public float DecayWhenNotAffected;

		protected override void Init(MyObjectBuilder_DefinitionBase builder)
		{
			base.Init(builder);

			MyObjectBuilder_RadiationStatDefinition statDefinition = (MyObjectBuilder_RadiationStatDefinition)builder;
			if (statDefinition != null)
			{
				// Levels and the chance stay in 0..1; a chance of 1.2 becomes 1.
				CriticalLevel = MathHelper.Clamp(statDefinition.CriticalLevel, 0f, 1f);
				CriticalLevelDamageChance = MathHelper.Clamp(statDefinition.CriticalLevelDamageChance, 0f, 1f);
				// Damage amounts stay in 0..500; 750 becomes 500 and -5 becomes 0.
				CriticalLevelDamageAmount = MathHelper.Clamp(statDefinition.CriticalLevelDamageAmount, 0f, 500f);
				DamageLevel = MathHelper.Clamp(statDefinition.DamageLevel, 0f, 1f);
				DamageLevelDamageAmount = MathHelper.Clamp(statDefinition.DamageLevelDamageAmount, 0f, 500f);
				// Clamped to 0..100.
				DecayWhenNotAffected = MathHelper.Clamp(statDefinition.DecayWhenNotAffected, 0f, 100f);
			}
		}
	}
}
