/*
 * Plain holder for a character's run-to-point state, copied from a deserialized CharModel and
 * written back into it before the run is resumed.
 */
using DG.Tweening;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.Views;
using DRARITEC.Unity;
using DRARITEC.Unity.Extensions;
using UniRx;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.AI;

namespace DRARITEC.ElreVex.Controllers
{
    public class GoToPointData
    {
        /// <summary>
        /// Each field matches the CharModel property of the same name, and values are copied field
        /// by field in both directions.
        /// </summary>
        public bool IsRunningToPoint;
        public Vector3 DestinationPoint;
        public float StoppingDistance;
        public bool LookAtPointOnArrival;
        public Vector3 PointToLookAt;
        public float LookTweenDuration;
        public bool AdaptRotationForNavMesh;
    }
}
