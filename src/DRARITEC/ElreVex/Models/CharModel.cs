/*
 * Character entity model: a root-motion toggle plus the state of a pending move to a point, which
 * the inspector shows read-only.
 */
using DRARITEC.EntitySystem.Models;
using DRARITEC.Unity;
using UnityEngine;

namespace DRARITEC.ElreVex.Models
{
    [System.Serializable]
    public class CharModel : EntityFullModel
    {
        public bool EnableRootMotion;
        [ReadOnly]
        public bool IsRunningToPoint;
        [ReadOnly]
        public Vector3 DestinationPoint;
        [ReadOnly]
        public float StoppingDistance;
        [ReadOnly]
        public bool LookAtPointOnArrival;
        [ReadOnly]
        public Vector3 PointToLookAt;
        [ReadOnly]
        public float LookTweenDuration;
        [ReadOnly]
        public bool AdaptRotationForNavMesh;

        /// <summary>
        /// Resets every move-to-point field to false or zero once the move ends. EnableRootMotion
        /// is left as it is.
        /// </summary>
        public void OnRunningToPointComplete()
        {
            IsRunningToPoint = false;
            DestinationPoint = Vector3.zero;
            StoppingDistance = 0f;
            LookAtPointOnArrival = false;
            PointToLookAt = Vector3.zero;
            LookTweenDuration = 0f;
            AdaptRotationForNavMesh = false;
        }
    }
}
