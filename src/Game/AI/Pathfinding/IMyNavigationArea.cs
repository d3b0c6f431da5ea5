/*
 * Lets pathfinding query a navigable area: its entity id, a reference position, and the forward
 * direction and gravity at a point. AreaChanged reports changed bounds. The interface also starts
 * and stops tracking grids and doors, and sets whether doors may be opened.
 */
using Sandbox.Game.Entities;
using System;
using System.Collections.Generic;
using VRageMath;
using Vector3 = VRageMath.Vector3;
using Vector3D = VRageMath.Vector3D;

namespace Sandbox.Game.AI.Pathfinding
{
    public interface IMyNavigationArea
    {
        long EntityId { get; }
        Vector3D ReferencePosition { get; }
        Vector3D GetForwardDirection(Vector3D position);
        Vector3 GetGravity(Vector3D position);

        void Unsubscribe();
        event Action<IMyNavigationArea, BoundingBoxD> AreaChanged;

        void TrackGrid(MyCubeGrid grid);
        void StopTrackingGrid(MyCubeGrid grid);

        void TrackDoor(Entities.MyDoorBase door);

        /// <summary>
        /// Returns this area's doors.
        /// </summary>
        IEnumerable<Entities.MyDoorBase> TrackedDoors { get; }

        bool CanOpenDoors { get; set; }
    }
}
