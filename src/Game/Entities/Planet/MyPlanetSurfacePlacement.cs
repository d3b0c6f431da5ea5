/*
 * Decides whether and how a prefab can be placed on a planet's surface. TryGetPlacementMatrix
 * starts from the surface placement matrix and adds an optional override rotation and random
 * rotations. It then checks the prefab's oriented box for grids and boulders with CheckFreeVolume
 * and tests the terrain with CheckEdgeSlopes. Depending on the settings it either realigns to the
 * sampled surface normal or rejects uneven ground, then clears vegetation around the spot.
 * ComputePrefabBoundingBox supplies the box for a prefab name, and the checks reuse static buffers
 * between calls.
 */
using System;
using System.Collections.Generic;
using Sandbox.Definitions;
using Sandbox.Engine.Utils;
using Sandbox.Game.Entities.Cube;
using Sandbox.Game.World;
using VRage.Definitions;
using VRage.Game.Entity;
using VRage.Utils;
using VRageMath;
using VRageRender;

namespace Sandbox.Game.Entities.Planet
{
    public static class MyPlanetSurfacePlacement
    {
        /// <summary>
        /// How much can the surface be different from a perfectly flat plane. Overload this to allow more tolerable surface.
        /// </summary>
        private const float DOT_MISALIGN_LIMIT = 0.245f; //75deg (with the cos() function)

        /// <summary>
        /// Gets the surface placement matrix and checks for constraints like clearance and terrain flatness.
        /// </summary>
        /// <returns>Value indicating whether anything can placed at that position or not.</returns>
        public static bool TryGetPlacementMatrix(MyPlanet planet, Vector3D surfPoint, BoundingBox prefabBox, PlanetaryInstallationSettings settings, out MatrixD worldMatrix, Action<MyLogSeverity, string> feedback = null, MatrixD? overrideRotation = null)
        {
            // Up is taken before any extra rotation, so the slope checks use the placement
            // matrix's up even when the prefab is rotated.
            worldMatrix = planet.GetSurfacePlacementMatrix(surfPoint);
            Vector3D up = worldMatrix.Up;
            MatrixD rot = overrideRotation ?? MatrixD.Identity;
            if (overrideRotation.HasValue)
                worldMatrix = rot * worldMatrix;

            MatrixD rndOrientation = MatrixD.Identity;
            if (settings.RandomizeOrientation)
            {
                (float lo, float hi) yawClamp = (0, 0); 
                (float lo, float hi) pitchClamp = (0, 0);
                (float lo, float hi) rollClamp = (0, 0);

                yawClamp.hi = settings.YawLimitMax;
                // Each lower limit is clamped so it never exceeds its upper limit; for example,
                // YawLimitMin 0.5 with YawLimitMax 0.2 gives a fixed yaw of 0.2.
                yawClamp.lo = Math.Min(yawClamp.hi, settings.YawLimitMin);
                pitchClamp.hi = settings.PitchLimitMax;
                pitchClamp.lo = Math.Min(pitchClamp.hi, settings.PitchLimitMin);
                rollClamp.hi = settings.RollLimitMax;
                rollClamp.lo = Math.Min(rollClamp.hi, settings.RollLimitMin);

                rndOrientation = MatrixD.CreateFromYawPitchRoll(
                    MyUtils.GetRandomDouble(yawClamp.lo, yawClamp.hi),
                    MyUtils.GetRandomDouble(pitchClamp.lo, pitchClamp.hi),
                    MyUtils.GetRandomDouble(rollClamp.lo, rollClamp.hi));
                worldMatrix = rndOrientation * worldMatrix; // Local space
            }

            // Pins the translation to the surface point before the box is built from the matrix.
            worldMatrix.Translation = surfPoint;

            var obb = new MyOrientedBoundingBoxD(prefabBox, worldMatrix);
            // A blocked volume fails before any terrain is sampled.
            if (!CheckFreeVolume(ref obb, feedback))
                return false;

            Vector3D srfNormal;
            // srfNormal comes from the three-point sample even when the corner check fails.
            bool perfectlyFlat = CheckEdgeSlopes(planet, surfPoint, up, ref obb, out srfNormal);
            if (settings.AlignToSurface)
            {
                // With AlignToSurface the matrix is rebuilt to face the sampled normal, reapplying
                // the override and random rotations, and a failed corner check is ignored.
                // Otherwise the orientation is kept and any slope failure rejects the spot.
                worldMatrix = rot * rndOrientation * MatrixD.CreateFromDir(Vector3D.CalculatePerpendicularVector(srfNormal), srfNormal);
                worldMatrix.Translation = surfPoint;
            }
            else if (!perfectlyFlat) return false;

            // The radius is twice the box's half-diagonal; for example, half extents (3, 4, 0)
            // give 5, so the radius is 10 and the cleared cube spans 20 units.
            ClearVegetation(new BoundingSphereD(worldMatrix.Translation, prefabBox.HalfExtents.Length() * 2));

            return true;
        }

        /// <summary>
        /// Shared buffer for the eight box corners, overwritten on each CheckEdgeSlopes call.
        /// </summary>
        private static readonly Vector3D[] m_corners = new Vector3D[8];
        /// <summary>
        /// Samples a plane the same way IsSurfaceFlat does, then snaps each box corner to the
        /// terrain and fails if any snapped corner lies too far above or below the surface point
        /// compared with its horizontal distance.
        /// </summary>
        private static bool CheckEdgeSlopes(MyPlanet planet, Vector3D surfPoint, Vector3D up, ref MyOrientedBoundingBoxD obb, out Vector3D planeNormal)
        {
            const float SAMPLE_RADIUS = 15.0f;
            Vector3D perp = Vector3D.CalculatePerpendicularVector(up);
            Vector3D perp2 = Vector3D.Cross(perp, up);

            Vector3D p0 = surfPoint + perp * SAMPLE_RADIUS;
            Vector3D p1 = surfPoint - perp * SAMPLE_RADIUS * 0.5 + perp2 * SAMPLE_RADIUS * 0.866f;
            Vector3D p2 = surfPoint - perp * SAMPLE_RADIUS * 0.5 - perp2 * SAMPLE_RADIUS * 0.866f;

            p0 = planet.GetClosestSurfacePointGlobal(p0);
            p1 = planet.GetClosestSurfacePointGlobal(p1);
            p2 = planet.GetClosestSurfacePointGlobal(p2);

            planeNormal = Vector3D.Cross(p2-p0, p1-p0).Normalized();
            
            if(MyDebugDrawSettings.ENABLE_DEBUG_DRAW && MyFakes.PLANETARY_INSTALLATIONS_DRAW_SURFACE_CHECKS)
            {
                MyRenderProxy.DebugDrawText3D(surfPoint, "0", Color.White, 1f, false);
                MyRenderProxy.DebugDrawText3D(p0, "p1", Color.Green, 1f, false);
                MyRenderProxy.DebugDrawText3D(p1, "p2", Color.Green, 1f, false);
                MyRenderProxy.DebugDrawText3D(p2, "p3", Color.Green, 1f, false);
                MyRenderProxy.DebugDrawLine3D(surfPoint, surfPoint + planeNormal * 10, Color.Green, Color.Green, false);
                MyRenderProxy.DebugDrawLine3D(surfPoint, surfPoint + up * 10, Color.White, Color.White, false);
            }

            //check uphill flatness
            var plane = new PlaneD(surfPoint, planeNormal);
            // When the sampled normal is more than about 37 degrees from up (dot below 0.8),
            // corners are first projected onto the sampled plane, so the corner samples are taken
            // on the slope.
            bool project = Vector3D.Dot(planeNormal, up) < 0.8;

            obb.GetCorners(m_corners, 0);
            int i = 0;
            foreach (var cor in m_corners)
            {
                Vector3D cpy = cor;
                Vector3D p = project ? plane.ProjectPoint(ref cpy) : cor;
                p = planet.GetClosestSurfacePointGlobal(p);
                // The absolute value makes dips fail as well as rises. For example, a corner
                // snapped 10 units across and 3 units up gives 3/sqrt(109), about 0.287, which is
                // above the limit and rejects the spot.
                double dot = Math.Abs(Vector3D.Dot((p - surfPoint).Normalized(), up));

                if (dot > DOT_MISALIGN_LIMIT)
                {
                    if (MyDebugDrawSettings.ENABLE_DEBUG_DRAW && MyFakes.PLANETARY_INSTALLATIONS_DRAW_SURFACE_CHECKS)
                    {
                        MyRenderProxy.DebugDrawText3D(p, $"x({dot:f3})", Color.Red, 1f, false);
                    }
                    return false;
                }
                else
                {
                    if (MyDebugDrawSettings.ENABLE_DEBUG_DRAW && MyFakes.PLANETARY_INSTALLATIONS_DRAW_SURFACE_CHECKS)
                    {
                        MyRenderProxy.DebugDrawText3D(p, $"prj-{i}", Color.White, 1f, false);
                    }
                }

                i++;
            }

            return true;
        }

        static List<MyEntity> m_entityQuery = new List<MyEntity>();

        /// <summary>
        /// Check to ensure no grid or boulder is inside the given box.
        /// </summary>
        /// <param name="feedback">Optional log feedback. Logs only the fail.</param>
        public static bool CheckFreeVolume(ref MyOrientedBoundingBoxD obb, Action<MyLogSeverity, string> feedback = null)
        {
            // The static list is reused across calls through ReuseCollection.
            using (MyUtils.ReuseCollection(ref m_entityQuery))
            {
                // Collects the entities the pruning structure reports inside the oriented box.
                MyGamePruningStructure.GetAllEntitiesInOBB(ref obb, m_entityQuery);
                foreach (var entity in m_entityQuery)
                {
                    // The first grid, or voxel with boulder info, fails the check; other entities
                    // do not block. Feedback is reported only for that failure.
                    if (entity is MyCubeGrid grid)
                    {
                        if (MyDebugDrawSettings.ENABLE_DEBUG_DRAW && MyFakes.PLANETARY_INSTALLATIONS_DRAW_SURFACE_CHECKS)
                        {
                            MyRenderProxy.DebugDrawText3D(grid.PositionComp.GetPosition(), $"x\nBlocked by a grid!", Color.Red, 1f, false);
                        }
                        feedback?.Invoke(MyLogSeverity.Debug,$"PE prefab spawn was blocked due to grid proximity: {grid.DebugName} at {grid.WorldMatrix.Translation}");
                        return false;
                    }
                    else if(entity is MyVoxelBase boulder && boulder.BoulderInfo.HasValue)
                    {
                        if (MyDebugDrawSettings.ENABLE_DEBUG_DRAW && MyFakes.PLANETARY_INSTALLATIONS_DRAW_SURFACE_CHECKS)
                        {
                            MyRenderProxy.DebugDrawText3D(boulder.PositionComp.GetPosition(), $"x\nBlocked by a boulder!", Color.Red, 1f, false);
                        }
                        feedback?.Invoke(MyLogSeverity.Debug, $"PE prefab spawn was blocked due to boulder proximity at {boulder.PositionComp.GetPosition()}");
                        return false;
                    }
                }
            }

            return true;
        }

        private static void ClearVegetation(BoundingSphereD area)
        {
            var component = MySession.Static.GetComponent<MyPlanetEnvironmentSessionComponent>();
            // Without the environment session component nothing is cleared.
            if (component != null)
            {
                // The sphere becomes its enclosing axis-aligned cube with sides of twice the
                // radius.
                var areaBox = new BoundingBoxD(area.Center - area.Radius, area.Center + area.Radius);
                component.ClearEnvironmentItemsBlocking(areaBox);
            }
        }

        /// <summary>
        /// Returns null for an unknown prefab or one without grids. Otherwise it returns the union
        /// of each grid's box, starting from an invalid box so that the first Include defines it.
        /// </summary>
        public static BoundingBox? ComputePrefabBoundingBox(string prefabName)
        {
            MyPrefabDefinition def = MyDefinitionManager.Static.GetPrefabDefinition(prefabName);
            if (def?.CubeGrids == null || def.CubeGrids.Length == 0)
                return null;

            BoundingBox bb = BoundingBox.CreateInvalid();
            foreach (var grid in def.CubeGrids)
            {
                bb.Include(grid.CalculateBoundingBox());
            }

            return bb;
        }
    }
}
