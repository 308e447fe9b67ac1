/*
 * Entity controller for the main Camera and its CinemachineBrain; it keeps the brain disabled from
 * Awake until the entity system reports initialization, so the brain only starts driving the
 * camera after the entity is set up.
 */
using Cinemachine;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using UnityEngine;
namespace DRARITEC.ElreVex.Controllers {
    [RequireComponent(typeof(Camera))]
    [RequireComponent(typeof(CinemachineBrain))]
    public class CameraBrainController : EntityController<CameraBrainModel> { 
        private Camera _camera;
        private CinemachineBrain _cinemachineBrain;
        public Camera AttachedCamera {
            get {
                return _camera;
            }
        }
        public ICinemachineCamera ActiveVirtualCamera {
            get {
                // Null before Awake has cached the brain.
                return _cinemachineBrain != null ? _cinemachineBrain.ActiveVirtualCamera : null;
            }
        }
        public override void Init(EntityDataModel dataModel, bool fromEditor = false) {
            // Reuses an existing model and only refreshes its data.
            if(Model == null) {
                Model = new CameraBrainModel();
            }
            Model.InitModel(dataModel);
            base.Init(dataModel, fromEditor);
        }
        public override void Init(EntityFullModel serializedModel) {
            Model = (CameraBrainModel)serializedModel;
            base.Init(serializedModel);
        }
        public override void Awake() {
            base.Awake();
            _camera = GetComponent<Camera>();
            _cinemachineBrain = GetComponent<CinemachineBrain>();
            // Disabled here and re-enabled only in OnEntityInitialied.
            _cinemachineBrain.enabled = false;
        }
        public override void OnEntityInitialied() {
            // The brain is enabled before the base handler runs.
            _cinemachineBrain.enabled = true;
            base.OnEntityInitialied();
        }
    }
}
