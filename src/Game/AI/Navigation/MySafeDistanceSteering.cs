using Sandbox.Definitions;
using VRage;
using VRageMath;
using VRageRender;
using VRage.Utils;
using Havok;
using System.Collections.Generic;
using Sandbox.Game.Entities;
using Sandbox.Engine.Physics;
using Sandbox.Game.AI.Pathfinding.Obsolete;
using VRage.Game.ModAPI;
using VRage.Trace;

namespace Sandbox.Game.AI.Navigation
{
	/// <summary>
	/// A steering behaviour that keeps the bot away from surrounding surfaces by casting rays
	/// in several directions (forward-left, forward-right, left and right).
	///
	/// ## How it works
	///
	/// 1. **Raycast sampling**: Casts rays every RAYCAST_INTERVAL frames rather than every frame.
	///
	/// 2. **Direction selection**: The two angled rays fan outward from the direction of motion (velocity above
	///    threshold) or from the bot's forward vector (velocity below threshold). An additional pair of
	///    short lateral rays catches walls on the sides.
	///
	/// 3. **Filtering**: Hits whose normal is close to the up vector (ground, ceilings) are ignored.
	///
	/// 4. **Smoothing**: Hit fractions are low-pass filtered with `smoothingRate` between samples.
	///
	/// 5. **Proportional correction**: A sideways correction proportional to how close the smoothed hit is
	///    pushes the bot away from obstacles on the detected side.
	///
	/// ## Velocity-based direction
	/// Ray direction switches with hysteresis: velocity mode is entered above VELOCITY_MODE_ENTER_THRESHOLD
	/// and left below VELOCITY_MODE_EXIT_THRESHOLD. In velocity mode the rays follow the component of velocity
	/// perpendicular to the up vector.
	///
	/// ## Parameters
	/// - `forwardDistance`: How far ahead the angled rays extend (metres).
	/// - `lateralDistance`: Lateral spread of left/right ray endpoints (metres).
	/// - `heightOffset`: Height above ground for ray origins (metres).
	/// - `correctionWeight`: Multiplier applied to the correction magnitude when obstacles are detected.
	/// - `smoothingRate`: Low-pass filter coefficient (0-1). Lower = smoother but slower response to new obstacles.
	/// </summary>
	public class MySafeDistanceSteering : MySteeringBase
	{
		// ---- Named thresholds ----

		/// <summary>
		/// Fraction below which a hit is considered meaningful.
		/// A hit at fraction 1.0 means the ray reached its full length with no obstruction.
		/// Using 0.99 gives a small margin for floating-point imprecision.
		/// </summary>
		private const float FRACTION_THRESHOLD = 0.99f;

		/// <summary>
		/// Number of frames between raycast batches.
		/// </summary>
		private const int RAYCAST_INTERVAL = 10;

		/// <summary>
		/// Length of the short lateral rays used for detecting surfaces on the left and right side.
		/// </summary>
		private const float SIDE_RAY_DISTANCE = 0.6f;

		/// <summary>
		/// Squared velocity magnitude threshold to enter velocity-directed ray mode (~0.5 m/s).
		/// Once velocity exceeds this threshold, rays switch to the component of velocity perpendicular
		/// to the up vector.
		/// </summary>
		private const float VELOCITY_MODE_ENTER_THRESHOLD = 0.25f;

		/// <summary>
		/// Squared velocity magnitude threshold to exit velocity-directed ray mode (~0.3 m/s).
		/// Below this threshold the bot reverts to forward-vector rays. The lower exit threshold
		/// prevents oscillation between modes at the boundary.
		/// </summary>
		private const float VELOCITY_MODE_EXIT_THRESHOLD = 0.1f;

		/// <summary>
		/// Tracks which ray mode is used. When true, rays follow the velocity direction;
		/// when false, rays follow the forward vector.
		/// </summary>
		private bool m_usingVelocityDirection;

		// ---- Parameters ----
		private readonly float m_forwardDistance;
		private readonly float m_lateralDistance;
		private readonly float m_heightOffset;
		private readonly float m_correctionWeight;
		private readonly float m_smoothingRate;

		// ---- Raycast state ----
		private bool m_hitLeft;
		private bool m_hitRight;
		private bool m_hitSideLeft;
		private bool m_hitSideRight;
		private float m_hitLeftFraction = 1.0f;
		private float m_hitRightFraction = 1.0f;
		private float m_smoothedLeftFraction = 1.0f;
		private float m_smoothedRightFraction = 1.0f;
		private float m_hitSideLeftFraction = 1.0f;
		private float m_hitSideRightFraction = 1.0f;
		private float m_smoothedSideLeftFraction = 1.0f;
		private float m_smoothedSideRightFraction = 1.0f;

		// ---- Debug ray endpoints ----
		private Vector3D m_debugRayStart;
		private Vector3D m_debugRayEndLeft;
		private Vector3D m_debugRayEndRight;
		private Vector3D m_debugRayEndSideLeft;
		private Vector3D m_debugRayEndSideRight;

		/// <summary>
		/// Counter for throttling raycasts to every RAYCAST_INTERVAL frames.
		/// </summary>
		private int m_frameCounter = RAYCAST_INTERVAL;

		private readonly List<MyPhysics.HitInfo> m_hitList = new List<MyPhysics.HitInfo>();

		public MySafeDistanceSteering(MyBotNavigation parent, float forwardDistance = 1.5f, float lateralDistance = 0.85f,
			float heightOffset = 0.25f, float correctionWeight = 1.5f, float smoothingRate = 0.15f)
			: base(parent, 1.0f)
		{
			m_forwardDistance = forwardDistance;
			m_lateralDistance = lateralDistance;
			m_heightOffset = heightOffset;
			m_correctionWeight = correctionWeight;
			m_smoothingRate = smoothingRate;
		}

		public override string GetName()
		{
			return "Safe distance steering";
		}

		/// <summary>
		/// Runs once per frame. Directions and endpoints are recomputed every call, while raycasts
		/// refresh only every RAYCAST_INTERVAL calls and smoothing still runs on every call.
		/// </summary>
		public override void AccumulateCorrection(ref Vector3 correction, ref float weight)
		{
			m_frameCounter++;

			// Compute bot orientation vectors
			var worldMatrix = Parent.PositionAndOrientation;
			Vector3 up = (Vector3)worldMatrix.Up;

			// ---- Compute ray direction ----
			// Determine whether rays should follow velocity or forward direction.
			// Uses hysteresis: enter velocity mode at higher speed, exit at lower speed.
			Vector3 velocity = Parent.BotEntity?.Physics?.LinearVelocity ?? Vector3.Zero;
			float velocitySq = velocity.LengthSquared();

			// With the enter threshold at 0.25 and the exit threshold at 0.1, a speed between
			// about 0.32 and 0.5 m/s keeps whichever mode is current.
			if (m_usingVelocityDirection)
			{
				// Currently in velocity mode - exit only when very slow
				if (velocitySq < VELOCITY_MODE_EXIT_THRESHOLD)
				{
					m_usingVelocityDirection = false;
				}
			}
			else
			{
				// Currently in forward mode - enter velocity mode only at speed
				if (velocitySq > VELOCITY_MODE_ENTER_THRESHOLD)
				{
					m_usingVelocityDirection = true;
				}
			}

			// Compute primary ray direction: velocity-based when moving, forward-based otherwise
			Vector3 rayDirectionUnnormalized;
			if (m_usingVelocityDirection)
			{
				// Velocity mode: take the projection of velocity onto the plane perpendicular to up.
				rayDirectionUnnormalized = Vector3.Reject(velocity, up);

				// If velocity is purely along up it will result in 0-vector ray after projection
				if (rayDirectionUnnormalized.LengthSquared() > 0.01f)
				{
					rayDirectionUnnormalized.Normalize();
				}
				else
				{
					// Velocity almost parallel to up, with a squared horizontal part of 0.01 or
					// less, falls back to the forward vector so the cross product below does not
					// collapse to zero.
					rayDirectionUnnormalized = Parent.ForwardVector;
				}
			}
			else
			{
				// Forward mode: use the bot's forward vector
				rayDirectionUnnormalized = Parent.ForwardVector;
			}

			// Side vector: cross product of up and rayDirection
			Vector3 right = Vector3.Cross(up, rayDirectionUnnormalized);
			// If the forward vector itself lies along up, the cross product is zero and
			// normalizing cannot give a valid direction.
			right.Normalize();

			// Ray direction made orthogonal to up
			Vector3 direction = Vector3.Cross(right, up);

			// Compute ray origin: bot position offset upward by heightOffset along up vector
			m_debugRayStart = worldMatrix.Translation + up * m_heightOffset;

			// Compute all four ray endpoints:
			// - Left/Right rays: angled rays that fan outward from forward (controlled by forwardDistance and lateralDistance)
			// - SideLeft/SideRight rays: short lateral rays that detect walls on left/right side
			m_debugRayEndLeft = m_debugRayStart + direction * m_forwardDistance + right * m_lateralDistance;
			// With the defaults, each angled ray ends 1.5 m ahead and 0.85 m to the side, about
			// 29.5 degrees off the travel direction.
			m_debugRayEndRight = m_debugRayStart + direction * m_forwardDistance - right * m_lateralDistance;
			m_debugRayEndSideLeft = m_debugRayStart + right * SIDE_RAY_DISTANCE;
			m_debugRayEndSideRight = m_debugRayStart - right * SIDE_RAY_DISTANCE;

			// ---- Raycast (throttled to every RAYCAST_INTERVAL frames) ----
			if (m_frameCounter >= RAYCAST_INTERVAL)
			{
				// Resetting before casting means a ray that hits nothing, or only hits something
				// filtered out, reads as fraction 1 with no hit.
				m_frameCounter = 0;

				// Reset hit flags for this batch
				m_hitLeft = false;
				m_hitRight = false;
				m_hitSideLeft = false;
				m_hitSideRight = false;
				m_hitLeftFraction = 1.0f;
				m_hitRightFraction = 1.0f;
				m_hitSideLeftFraction = 1.0f;
				m_hitSideRightFraction = 1.0f;

				// Cast left ray with filtering
				m_hitList.Clear();
				MyPhysics.CastRay(m_debugRayStart, m_debugRayEndLeft, m_hitList);
				if (m_hitList.Count > 0)
				{
					// Only the first hit in the list is checked; if that one is filtered out,
					// later hits on the same ray are not considered.
					HkHitInfo hit = m_hitList[0].HkHitInfo;
					float hitFraction = hit.HitFraction;
					// A normal whose absolute dot product with up is 0.5 or more, meaning it is 60
					// degrees or less from up or down, is treated as floor or ceiling and ignored.
					float normalDot = System.Math.Abs(Vector3.Dot(hit.Normal, up));
					if (normalDot < 0.5f && hitFraction >= 0.0f && hitFraction <= 1.0f)
					{
						m_hitLeft = true;
						m_hitLeftFraction = hitFraction;
					}
				}

				// Cast right ray with filtering
				m_hitList.Clear();
				MyPhysics.CastRay(m_debugRayStart, m_debugRayEndRight, m_hitList);
				if (m_hitList.Count > 0)
				{
					HkHitInfo hit = m_hitList[0].HkHitInfo;
					float hitFraction = hit.HitFraction;
					float normalDot = System.Math.Abs(Vector3.Dot(hit.Normal, up));
					if (normalDot < 0.5f && hitFraction >= 0.0f && hitFraction <= 1.0f)
					{
						m_hitRight = true;
						m_hitRightFraction = hitFraction;
					}
				}

				// Cast side left ray with filtering
				m_hitList.Clear();
				MyPhysics.CastRay(m_debugRayStart, m_debugRayEndSideLeft, m_hitList);
				if (m_hitList.Count > 0)
				{
					HkHitInfo hit = m_hitList[0].HkHitInfo;
					float hitFraction = hit.HitFraction;
					float normalDot = System.Math.Abs(Vector3.Dot(hit.Normal, up));
					if (normalDot < 0.5f && hitFraction >= 0.0f && hitFraction <= 1.0f)
					{
						m_hitSideLeft = true;
						m_hitSideLeftFraction = hitFraction;
					}
				}

				// Cast side right ray with filtering
				m_hitList.Clear();
				MyPhysics.CastRay(m_debugRayStart, m_debugRayEndSideRight, m_hitList);
				if (m_hitList.Count > 0)
				{
					HkHitInfo hit = m_hitList[0].HkHitInfo;
					float hitFraction = hit.HitFraction;
					float normalDot = System.Math.Abs(Vector3.Dot(hit.Normal, up));
					if (normalDot < 0.5f && hitFraction >= 0.0f && hitFraction <= 1.0f)
					{
						m_hitSideRight = true;
						m_hitSideRightFraction = hitFraction;
					}
				}
			}

			// ---- Apply smoothing to hit fractions ----
			m_smoothedLeftFraction = MathHelper.Lerp(m_smoothedLeftFraction, m_hitLeftFraction, m_smoothingRate);
			m_smoothedRightFraction = MathHelper.Lerp(m_smoothedRightFraction, m_hitRightFraction, m_smoothingRate);
			m_smoothedSideLeftFraction = MathHelper.Lerp(m_smoothedSideLeftFraction, m_hitSideLeftFraction, m_smoothingRate);
			m_smoothedSideRightFraction = MathHelper.Lerp(m_smoothedSideRightFraction, m_hitSideRightFraction, m_smoothingRate);

			// ---- Proportional correction push ----
			// When a ray hits a surface, generate a correction pushing the bot away.
			// The magnitude is proportional to how close the hit is, scaled by weight and correctionWeight.
			float leftCorrection = Weight * m_correctionWeight * (1.0f - m_smoothedLeftFraction);
			float rightCorrection = Weight * m_correctionWeight * (1.0f - m_smoothedRightFraction);
			float sideLeftCorrection = Weight * m_correctionWeight * (1.0f - m_smoothedSideLeftFraction);
			float sideRightCorrection = Weight * m_correctionWeight * (1.0f - m_smoothedSideRightFraction);

			// The threshold is applied to the smoothed value, so a cleared obstacle keeps pushing
			// until the filter rises back above 0.99.
			bool hitLeft = m_smoothedLeftFraction < FRACTION_THRESHOLD;
			bool hitRight = m_smoothedRightFraction < FRACTION_THRESHOLD;
			bool hitSideLeft = m_smoothedSideLeftFraction < FRACTION_THRESHOLD;
			bool hitSideRight = m_smoothedSideRightFraction < FRACTION_THRESHOLD;

			if (hitLeft)
			{
				// A left hit pushes along negative right, and a right hit pushes along positive
				// right. Both add their magnitude to the weight, so opposing walls cancel in
				// direction but still add weight.
				correction = correction - right * leftCorrection;
				weight += leftCorrection;
			}

			if (hitRight)
			{
				correction = correction + right * rightCorrection;
				weight += rightCorrection;
			}

			if (hitSideLeft)
			{
				correction = correction - right * sideLeftCorrection;
				weight += sideLeftCorrection;
			}

			if (hitSideRight)
			{
				correction = correction + right * sideRightCorrection;
				weight += sideRightCorrection;
			}
		}

		/// <summary>
		/// The text shows the raw fractions from the last cast, not the smoothed values that drive
		/// the correction.
		/// </summary>
		public override void DebugDraw()
		{
			var worldMatrix = Parent.PositionAndOrientation;

			// Left ray - color based on hit state
			Color leftColor = m_hitLeft
				? Color.Orange
				: Color.Green;
			MyRenderProxy.DebugDrawLine3D(m_debugRayStart, m_debugRayEndLeft, leftColor, leftColor, true, false);
			MyRenderProxy.DebugDrawText3D(
				worldMatrix.Translation + worldMatrix.Up * 3.0,
				"Safe LT: " + m_hitLeftFraction.ToString("F2"),
				leftColor, 0.7f, false);

			// Right ray - color based on hit state
			Color rightColor = m_hitRight
				? Color.Orange
				: Color.Green;
			MyRenderProxy.DebugDrawLine3D(m_debugRayStart, m_debugRayEndRight, rightColor, rightColor, true, false);
			MyRenderProxy.DebugDrawText3D(
				worldMatrix.Translation + worldMatrix.Up * 3.2f,
				"Safe RT: " + m_hitRightFraction.ToString("F2"),
				rightColor, 0.7f, false);

			// Side left ray - color based on hit state (cyan tint to distinguish from Left/Right rays)
			Color sideLeftColor = m_hitSideLeft
				? Color.Orange
				: Color.Cyan;
			MyRenderProxy.DebugDrawLine3D(m_debugRayStart, m_debugRayEndSideLeft, sideLeftColor, sideLeftColor, true, false);
			MyRenderProxy.DebugDrawText3D(
				worldMatrix.Translation + worldMatrix.Up * 3.4f,
				"Side LT: " + m_hitSideLeftFraction.ToString("F2"),
				sideLeftColor, 0.7f, false);

			// Side right ray - color based on hit state (cyan tint to distinguish from Left/Right rays)
			Color sideRightColor = m_hitSideRight
				? Color.Orange
				: Color.Cyan;
			MyRenderProxy.DebugDrawLine3D(m_debugRayStart, m_debugRayEndSideRight, sideRightColor, sideRightColor, true, false);
			MyRenderProxy.DebugDrawText3D(
				worldMatrix.Translation + worldMatrix.Up * 3.6f,
				"Side RT: " + m_hitSideRightFraction.ToString("F2"),
				sideRightColor, 0.7f, false);
		}
	}
}
