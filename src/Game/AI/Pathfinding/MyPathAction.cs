/*
 * Describes a step taken at a waypoint index on a path, either none or opening a door, with a
 * target entity id and a world position.
 */
using VRageMath;

namespace Sandbox.Game.AI.Pathfinding
{
    public enum MyPathActionType
    {
        None,
        OpenDoor,
    }

    public struct MyPathAction
    {
        public MyPathActionType Type;
        public int WaypointIndex;
        public long TargetEntityId;
        public Vector3D ActionPosition;
    }
}
