/*
 * Food stat definition read from a MyObjectBuilder_FoodStatDefinition. Init runs the base stat
 * setup, then copies the builder's values, clamping every numeric one into a fixed range. The
 * nested activator creates empty instances for both the untyped and the typed IActivator
 * interface.
 */
using VRage.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRageMath;
using Sandbox.Definitions;

namespace Sandbox.Game.Definitions.Components
{
	[MyDefinitionType(typeof(MyObjectBuilder_FoodStatDefinition))]
	public class MyFoodStatDefinition : MyEntityStatDefinition
	{
		private class MyFoodStatDefinitionActivator : IActivator, IActivator<MyFoodStatDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyFoodStatDefinition();
			}

			MyFoodStatDefinition IActivator<MyFoodStatDefinition>.CreateInstance()
			{
				return new MyFoodStatDefinition();
			}
		}

		public float DecayRate;
		public float CriticalLevel;
		public float MovementSpeedDebuff;
		public bool EnableSprintingOnCritical;
		public float DamageLevel;
		public float Damage;

		protected override void Init(MyObjectBuilder_DefinitionBase builder)
		{
			base.Init(builder);

			MyObjectBuilder_FoodStatDefinition statDefinition = (MyObjectBuilder_FoodStatDefinition)builder;
			// A builder of the wrong type makes this cast throw; only a null builder reaches the
			// null check.
			if (statDefinition != null)
			{
				// Fraction-like values stay in 0..1; a DecayRate of 1.4 becomes 1.
				DecayRate = MathHelper.Clamp(statDefinition.DecayRate, 0f, 1f);
				CriticalLevel = MathHelper.Clamp(statDefinition.CriticalLevel, 0f, 1f);
				// Kept in -1..0 so it is never positive: 0.2 becomes 0 and -1.5 becomes -1.
				MovementSpeedDebuff = MathHelper.Clamp(statDefinition.MovementSpeedDebuff, -1f, 0f);
				EnableSprintingOnCritical = statDefinition.EnableSprintingOnCritical;
				DamageLevel = MathHelper.Clamp(statDefinition.DamageLevel, 0f, 1f);
				Damage = MathHelper.Clamp(statDefinition.Damage, 0f, 100f);
			}
		}
	}
}
