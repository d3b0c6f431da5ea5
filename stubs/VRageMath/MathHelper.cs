// Stand-in for the engine's math library (VRageMath): scalar helpers (clamp, lerp, logarithmic interpolation).
using System;

namespace VRageMath
{
	/// <summary>
	/// Scalar helpers used by game logic.
	/// </summary>
	public static class MathHelper
	{
		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static double Clamp(double value, double min, double max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		/// <summary>
		/// Logarithmic interpolation: amount1 at value 0, amount2 at value 1, and the geometric
		/// mean at value 0.5. Both amounts must be positive.
		/// </summary>
		public static float InterpLog(float value, float amount1, float amount2)
		{
			return (float)(Math.Pow(amount1, 1.0 - value) * Math.Pow(amount2, value));
		}

		/// <summary>
		/// Inverse of <see cref="InterpLog"/>: gives the value in 0..1 that InterpLog maps to
		/// <paramref name="amount"/>.
		/// </summary>
		public static float InterpLogInv(float amount, float amount1, float amount2)
		{
			return (float)(Math.Log(amount / amount1) / Math.Log(amount2 / amount1));
		}
	}
}
