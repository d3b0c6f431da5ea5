using Sandbox.Definitions;
using System;
using VRageMath;
using Sandbox.Game.Entities;
using Sandbox.Game.GameSystems;
using VRage.Game.Voxels;
using VRage.Game.Definitions;
using VRage.Game;

namespace Sandbox.Game.AI.Pathfinding
{
	/// <summary>
	/// Navigation area for static grids. Provides gravity sampling and forward direction
	/// calculation. Does not provide a voxel storage (grids have no voxels).
	/// </summary>
	public class MyGridNavigationArea : MyNavigationAreaBase
	{
		/// <summary>
		/// Minimum gravity magnitude for a grid to count as navigable; it is compared squared, so
		/// 0.1 becomes 0.01.
		/// </summary>
		private const float MIN_GRAVITY_THRESHOLD = 0.1f;

		private readonly MyCubeGrid m_grid;
		private readonly Vector3D m_gravitySamplePoint;

		public MyGridNavigationArea(MyCubeGrid grid)
		{
			m_grid = grid;
			// The sample point is fixed at construction, so a gravity provider added or moved
			// later does not change it.
			m_gravitySamplePoint = FindGravitySamplePoint(grid);
		}

		public override long EntityId => m_grid.EntityId;

		public override Vector3D ReferencePosition => m_grid.PositionComp.WorldAABB.Center;

		/// <summary>
		/// Grids do not have voxel storages.
		/// </summary>
		public IMyStorage VoxelStorage => null;

		/// <summary>
		/// Checks whether a grid qualifies as a navigation area. Only static grids
		/// within gravity influence are valid.
		/// </summary>
		public static bool IsValidNavigationArea(MyCubeGrid grid)
		{
			// Null and non-static grids are rejected before any gravity lookup.
			if (grid == null || !grid.IsStatic)
				return false;

			// Only grids in gravity are navigable
			Vector3 gravity = MyGravityProviderSystem.CalculateTotalGravityInPoint(FindGravitySamplePoint(grid));
			return gravity.LengthSquared() >= MIN_GRAVITY_THRESHOLD * MIN_GRAVITY_THRESHOLD;
		}

		public override Vector3 GetGravity(Vector3D position)
		{
			// Use the grid's gravity sample point rather than the actual bot position.
			return MyGravityProviderSystem.CalculateTotalGravityInPoint(m_gravitySamplePoint);
		}

		/// <summary>
		/// The result is the grid's forward direction flattened onto the plane perpendicular to
		/// gravity, so it always lies horizontal for the bot.
		/// </summary>
		public override Vector3D GetForwardDirection(Vector3D position)
		{
			Vector3D gravity = GetGravity(position);
			// With near-zero gravity there is no plane to project onto, so the raw grid forward is
			// returned.
			if (gravity.LengthSquared() < 0.0001)
				return m_grid.WorldMatrix.Forward;

			Vector3D upDir = -Vector3D.Normalize(gravity);
			Vector3D gridForward = m_grid.WorldMatrix.Forward;

			// Project forward onto the plane perpendicular to gravity
			Vector3D projected = gridForward - Vector3D.Dot(gridForward, upDir) * upDir;
			// When forward is nearly parallel to gravity the projection collapses to zero and
			// would not normalize, so the right axis is projected instead.
			if (projected.LengthSquared() < 0.0001)
			{
				// Forward is parallel to gravity, use right instead
				Vector3D gridRight = m_grid.WorldMatrix.Right;
				projected = gridRight - Vector3D.Dot(gridRight, upDir) * upDir;
			}

			return Vector3D.Normalize(projected);
		}

		/// <summary>
		/// Finds a representative point for gravity sampling on the grid.
		/// Uses the first gravity provider block, or falls back to grid center.
		/// </summary>
		private static Vector3D FindGravitySamplePoint(MyCubeGrid grid)
		{
			// Look for gravity providers on the grid
			foreach (var block in grid.GetFatBlocks())
			{
				// The first provider in block enumeration order wins; which block that is depends
				// on GetFatBlocks ordering.
				if (block is IMyGravityProvider)
				{
					return block.WorldMatrix.Translation;
				}
			}

			// Fallback to grid center
			return grid.PositionComp.WorldAABB.Center;
		}
	}
}
