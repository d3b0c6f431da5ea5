/*
 * Turns changes in tracked grids and doors into AreaChanged events that carry the world box that
 * changed. Grids are registered with TrackGrid and doors with TrackDoor; each registration
 * attaches handlers once, because the HashSets reject duplicates. Adding or removing a block on a
 * tracked grid raises the event with that block's box. Removing a door block, or closing a grid,
 * also detaches and forgets the doors involved. Unsubscribe detaches every handler and empties
 * both sets, and subclasses supply identity, position, gravity and forward direction.
 */
using Sandbox.Definitions;
using System;
using VRage.Voxels;
using VRageMath;
using VRageRender;
using VRage.Utils;
using Havok;
using System.Collections.Generic;
using Sandbox.Game.Entities;
using Sandbox.Engine.Physics;
using VRage.Game.Entity;
using Sandbox.Game.Entities.Cube;
using VRage.Game.Voxels;
using VRage.Game.Definitions;
using VRage.Game;
using VRage.Game.AI.Pathfinding;
using Sandbox.Game.Localization;

namespace Sandbox.Game.AI.Pathfinding
{
	/// <summary>
	/// Unified navigation area representation supporting both planetary and static grid areas.
	/// </summary>
	public abstract class MyNavigationAreaBase : IMyNavigationArea
	{
		/// <summary>
		/// For grids, membership here is what gates attaching and detaching handlers: the bool
		/// results of Add and Remove decide whether the subscribe or unsubscribe calls run.
		/// </summary>
		private readonly HashSet<MyCubeGrid> m_trackedGrids = new HashSet<MyCubeGrid>();
		private readonly HashSet<MyDoorBase> m_trackedDoors = new HashSet<MyDoorBase>();

		/// <summary>
		/// Whether bots can open doors present in this navigation area.
		/// </summary>
		public bool CanOpenDoors { get; set; } = true;

		public abstract long EntityId { get; }

		public abstract Vector3D ReferencePosition { get; }

		public abstract Vector3D GetForwardDirection(Vector3D position);

		public abstract Vector3 GetGravity(Vector3D position);

		/// <summary>
		/// Returns the live set, not a copy, so what it yields changes as doors are tracked or
		/// dropped.
		/// </summary>
		public IEnumerable<MyDoorBase> TrackedDoors => m_trackedDoors;

		/// <summary>
		/// The box is a block's, a door's, or whatever a subclass passes to RaiseAreaChanged.
		/// </summary>
		public event Action<IMyNavigationArea, BoundingBoxD> AreaChanged;

		/// <summary>
		/// Virtual so a subclass can detach its own sources first and then call this.
		/// </summary>
		public virtual void Unsubscribe()
		{
			foreach (var grid in m_trackedGrids)
			{
				grid.OnBlockAdded -= Grid_OnBlockAdded;
				grid.OnBlockRemoved -= Grid_OnBlockRemoved;
				grid.OnClose -= Grid_OnClose;
			}
			m_trackedGrids.Clear();

			foreach (var door in m_trackedDoors)
			{
				door.OpenChanged -= Door_OpenChanged;
				door.EnabledChanged -= Door_EnabledChanged;
			}
			m_trackedDoors.Clear();
		}

		public void TrackGrid(MyCubeGrid grid)
		{
			// Add returns false for a grid that is already tracked, so its handlers are never
			// attached twice.
			if (m_trackedGrids.Add(grid))
			{
				grid.OnBlockAdded += Grid_OnBlockAdded;
				grid.OnBlockRemoved += Grid_OnBlockRemoved;
				grid.OnClose += Grid_OnClose;
			}
		}

		public void StopTrackingGrid(MyCubeGrid grid)
		{
			// Doors on this grid stay tracked here; only Grid_OnClose drops them together with the
			// grid.
			if (m_trackedGrids.Remove(grid))
			{
				grid.OnBlockAdded -= Grid_OnBlockAdded;
				grid.OnBlockRemoved -= Grid_OnBlockRemoved;
				grid.OnClose -= Grid_OnClose;
			}
		}

		public void TrackDoor(MyDoorBase door)
		{
			if (m_trackedDoors.Add(door))
			{
				// CanOpenDoors is read once at tracking time, so changing it later neither adds
				// nor removes this handler.
				if (!CanOpenDoors)
					door.OpenChanged += Door_OpenChanged;

				door.EnabledChanged += Door_EnabledChanged;
			}
		}

		/// <summary>
		/// Lets subclasses raise the event, which C# allows invoking only inside the declaring
		/// class.
		/// </summary>
		protected void RaiseAreaChanged(BoundingBoxD aabb)
		{
			AreaChanged?.Invoke(this, aabb);
		}

		private void Grid_OnBlockAdded(MySlimBlock slimBlock)
		{
			AreaChanged?.Invoke(this, slimBlock.WorldAABB);
		}

		private void Grid_OnBlockRemoved(MySlimBlock slimBlock)
		{
			AreaChanged?.Invoke(this, slimBlock.WorldAABB);

			// Runs whether or not the door was tracked; removing an absent door from the set does
			// nothing.
			if (slimBlock.FatBlock is MyDoorBase door)
			{
				door.OpenChanged -= Door_OpenChanged;
				door.EnabledChanged -= Door_EnabledChanged;
				m_trackedDoors.Remove(door);
			}
		}

		private void Grid_OnClose(MyEntity entity)
		{
			if (entity is MyCubeGrid grid)
			{
				// A closing grid is untracked through the same path as a manual stop, which also
				// removes its handlers. Its doors are untracked as when a door block is removed.
				StopTrackingGrid(grid);
				// Loops over a copy because doors are removed from m_trackedDoors inside the loop,
				// and changing a HashSet while enumerating it throws.
				foreach (var door in new List<MyDoorBase>(m_trackedDoors))
				{
					if (door.CubeGrid == grid)
					{
						door.OpenChanged -= Door_OpenChanged;
						door.EnabledChanged -= Door_EnabledChanged;
						m_trackedDoors.Remove(door);
					}
				}
			}
		}

		private void Door_OpenChanged(MyDoorBase door)
		{
			// Door movement counts as an area change only while bots cannot open doors.
			if (!CanOpenDoors)
				AreaChanged?.Invoke(this, door.PositionComp.WorldAABB);
		}

		private void Door_EnabledChanged(MyTerminalBlock block)
		{
			// Only a closed door reports a change when its enabled state flips; an open door
			// raises nothing.
			if (block is MyDoorBase door && !door.Open)
				AreaChanged?.Invoke(this, door.PositionComp.WorldAABB);
		}
	}
}
