/*
 * Navigation area backed by a planet, whose voxel edits reach the base AreaChanged event. The
 * constructor subscribes to the planet's RangeChanged, and Unsubscribe removes that handler before
 * the base detaches grids and doors. Gravity is sampled at the queried position itself.
 */
using Sandbox.Definitions;
using System;
using VRage.Voxels;
using VRageMath;
using VRageRender;
using VRage.Utils;
using Havok;
using Sandbox.Game.Entities;
using Sandbox.Engine.Physics;
using VRage.Game.Entity;
using Sandbox.Game.Entities.Cube;
using VRage.Game.Voxels;
using VRage.Game.Definitions;
using VRage.Game;
using VRage.Game.AI.Pathfinding;
using Sandbox.Game.Localization;
using Sandbox.Game.GameSystems;
using Sandbox.Game.AI.Pathfinding.RecastDetour;

namespace Sandbox.Game.AI.Pathfinding
{
	public class MyPlanetNavigationArea : MyNavigationAreaBase
	{
		public MyPlanet Planet { get; }

		public override long EntityId => Planet.EntityId;

		public override Vector3D ReferencePosition => Planet.PositionComp.WorldAABB.Center;

		public IMyStorage VoxelStorage => Planet.Storage;

		public MyPlanetNavigationArea(MyPlanet planet)
		{
			Planet = planet;
			Planet.RangeChanged += OnPlanetRangeChanged;
		}

		public override void Unsubscribe()
		{
			Planet.RangeChanged -= OnPlanetRangeChanged;
			base.Unsubscribe();
		}

		public override Vector3 GetGravity(Vector3D position)
		{
			return MyGravityProviderSystem.CalculateTotalGravityInPoint(position);
		}

		public override Vector3D GetForwardDirection(Vector3D position)
		{
			Vector3D gravity = (Vector3D)GetGravity(position);
			// Up is the reverse of gravity; CalculatePerpendicularVector returns some vector at
			// right angles to it, so forward is fixed only up to a turn about up.
			return Vector3D.CalculatePerpendicularVector(-Vector3D.Normalize(gravity));
		}

		private void OnPlanetRangeChanged(MyVoxelBase storage, Vector3I minVoxelChanged, Vector3I maxVoxelChanged, MyStorageDataTypeFlags changedData)
		{
			// Converts the changed voxel range into a world box before raising the event.
			BoundingBoxD changedAreaAABB = MyRDPathfinding.GetVoxelAreaAABB(storage, minVoxelChanged, maxVoxelChanged);
			RaiseAreaChanged(changedAreaAABB);
		}
	}
}
