/*
 * Adds a flatness test to planets: three surface samples around a point define a plane, and the
 * plane's normal is compared with the local up direction.
 */
using System;
using VRageMath;

namespace Sandbox.Game.Entities
{
    public static class MyPlanetExtensions
    {
        private const float SAMPLE_RADIUS = 15.0f;
        /// <summary>
        /// Checks if the surface around the point is suitable to place something flat.
        /// </summary>
        public static bool IsSurfaceFlat(this MyPlanet planet, Vector3D surfacePoint, float slopeDotLimit, out Vector3D planeNormal)
        {
            // Up is the direction from the planet's position to the given point.
            Vector3D up = Vector3D.Normalize(surfacePoint - planet.PositionComp.GetPosition());
            Vector3D perp = Vector3D.CalculatePerpendicularVector(up);
            Vector3D perp2 = Vector3D.Cross(perp, up);

            // The samples lie on a 15-unit circle at 120 degree spacing, with 0.5 and 0.866 as the
            // cosine and sine offsets, and each is snapped to its closest surface point.
            Vector3D p0 = planet.GetClosestSurfacePointGlobal(surfacePoint + perp * SAMPLE_RADIUS);
            Vector3D p1 = planet.GetClosestSurfacePointGlobal(surfacePoint - perp * (SAMPLE_RADIUS * 0.5) + perp2 * (SAMPLE_RADIUS * 0.866f));
            Vector3D p2 = planet.GetClosestSurfacePointGlobal(surfacePoint - perp * (SAMPLE_RADIUS * 0.5) - perp2 * (SAMPLE_RADIUS * 0.866f));

            planeNormal = Vector3D.Cross(p2 - p0, p1 - p0);
            // Coincident or collinear samples give a zero or invalid cross product; the normal is
            // then zeroed and the test fails.
            if (!planeNormal.IsValid() || planeNormal.LengthSquared() < 1e-10)
            {
                planeNormal = Vector3D.Zero;
                return false;
            }

            planeNormal.Normalize();
            // The absolute value accepts a normal facing either way; for example, a limit of 0.9
            // accepts tilts up to about 25.8 degrees.
            return Math.Abs(Vector3D.Dot(planeNormal, up)) >= slopeDotLimit;
        }
    }
}
