/*
 * Scene-side component that reports its serialized entity root and the current scene id to
 * ILocationController one frame after Awake, at end of frame.
 */
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ScenesSystem;
using UniRx;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.ElreVex.Core.Locations
{
    public class SceneController : SceneObject
    {
        [Dependency]
        public ScenesSystemController ScenesSystemController { get; set; }

        [SerializeField]
        private BaseEntityController _locationEntitiesRoot;

        [Dependency]
        public ILocationController LocationController { get; set; }

        /// <summary>
        /// Read when the report fires, not in Awake, so it reflects the scenes system at that
        /// moment.
        /// </summary>
        public SceneId LocationId => ScenesSystemController.GetCurrentSneneId();

        public BaseEntityController LocationEntitiesRoot => _locationEntitiesRoot;

        public override void Awake()
        {
            base.Awake();
            Observable
                .TimerFrame(1, FrameCountType.EndOfFrame) //to wait injection in entities controller
                .Subscribe((l1) =>
                {
                    // Runs once, since the timer emits a single value.
                    LocationController.ReportSceneLoaded(LocationEntitiesRoot, LocationId);
                });
        }
    }
}
