/*
 * Radiation immunity stat definition. Init runs the base setup, then copies Decay with clamping
 * and LowThreshold unchanged; the nested activator creates empty instances.
 */
using VRage.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRageMath;
using Sandbox.Definitions;

namespace Sandbox.Game.Definitions.Components
{
	[MyDefinitionType(typeof(MyObjectBuilder_RadiationImmunityStatDefinition))]
	public class MyRadiationImmunityStatDefinition : MyEntityStatDefinition
	{
		private class MyRadiationImmunityStatDefinitionActivator : IActivator, IActivator<MyRadiationImmunityStatDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyRadiationImmunityStatDefinition();
			}

			MyRadiationImmunityStatDefinition IActivator<MyRadiationImmunityStatDefinition>.CreateInstance()
			{
				return new MyRadiationImmunityStatDefinition();
			}
		}

		public float Decay;
		public float LowThreshold;

		protected override void Init(MyObjectBuilder_DefinitionBase builder)
		{
			base.Init(builder);

			MyObjectBuilder_RadiationImmunityStatDefinition statDefinition = (MyObjectBuilder_RadiationImmunityStatDefinition)builder;
			if (statDefinition != null)
			{
				// Clamped to 0.01..100, so Decay is never zero or negative; 0 becomes 0.01.
				Decay = MathHelper.Clamp(statDefinition.Decay, 0.01f, 100.0f);
				// Copied as given, with no range enforced.
				LowThreshold = statDefinition.LowThreshold;
			}
		}
	}
}
