/*
 * Turns a waypoint anchor component into a point in world space.
 */
using DRARITEC.EntitySystem.Components;
using UnityEngine;

namespace DRARITEC.EntitySystem.Controllers
{
    public interface IWaypoinyController
    {
        Vector3 GetWorldPoint(WaypointAnchorComponent anchorComponent);
    }
}
