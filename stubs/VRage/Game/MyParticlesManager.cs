// Stand-in for the engine's particle effects: an effect keeps its scale; none is drawn.
using VRageMath;

namespace VRage.Game
{
	public class MyParticleEffect
	{
		public float UserScale { get; set; } = 1f;
	}

	public static class MyParticlesManager
	{
		/// <summary>
		/// An effect is made for any named effect; no name, no effect.
		/// </summary>
		public static bool TryCreateParticleEffect(string effectName, ref MatrixD effectMatrix, ref Vector3D worldPosition, uint parentId, out MyParticleEffect effect)
		{
			effect = string.IsNullOrEmpty(effectName) ? null : new MyParticleEffect();
			return effect != null;
		}
	}
}
