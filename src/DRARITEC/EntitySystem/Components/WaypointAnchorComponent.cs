using UnityEngine;

namespace DRARITEC.EntitySystem.Components
{
    public class WaypointAnchorComponent : BaseComponent
    {
        /// <summary>
        /// Defaults to the origin. Nothing here marks it as local or world space.
        /// </summary>
        public Vector3 Position;
    }
}
