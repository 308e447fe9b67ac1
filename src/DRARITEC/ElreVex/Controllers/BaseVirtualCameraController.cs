/*
 * Base for entity controllers that wrap a Cinemachine virtual camera on the same GameObject: Awake
 * caches the component, and the class exposes it with its model, live state, priority and follow
 * target.
 */
using Cinemachine;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Models;
using Newtonsoft.Json;
using UnityEngine;
namespace DRARITEC.ElreVex.Controllers {
    [RequireComponent(typeof(CinemachineVirtualCameraBase))]
    public abstract class BaseVirtualCameraController<TVirtCameraModel> : EntityController<TVirtCameraModel>, ICameraController where TVirtCameraModel : BaseVirtualCameraModel {
        /// <summary>
        /// Keeps the component reference out of the serialized entity model.
        /// </summary>
        [JsonIgnore]
        private CinemachineVirtualCameraBase _cinemachineCamera;
        public CinemachineVirtualCameraBase CinemachineCamera {
            get {
                return _cinemachineCamera;
            }
        }
        public BaseVirtualCameraModel CameraModel {
            get {
                return Model;
            }
        } 
        /// <summary>
        /// False until Awake has cached the component.
        /// </summary>
        public bool IsLiveCamera {
            get {
                return _cinemachineCamera != null && CinemachineCore.Instance.IsLive(CinemachineCamera);
            }
        }
        public override void Awake() {
            base.Awake();
            _cinemachineCamera = GetComponent<CinemachineVirtualCameraBase>();
        }
        /// <summary>
        /// Does nothing until Awake has cached the component.
        /// </summary>
        public void SetToTopPriority() {
            if(_cinemachineCamera != null) {
                _cinemachineCamera.MoveToTopOfPrioritySubqueue();
            }
        }
        public virtual void SetFollowTarget(Transform target) {
            if(_cinemachineCamera != null) {
                _cinemachineCamera.Follow = target;
            }
        }
    }
}
