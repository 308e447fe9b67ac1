/*
 * Entity controller for a Cinemachine blend list camera; one Init overload fills a model from
 * entity data, creating it if absent, the other adopts an already deserialized full model, and
 * both then call the base.
 */
using Cinemachine;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using UnityEngine;
namespace DRARITEC.ElreVex.Controllers {
    [RequireComponent(typeof(CinemachineBlendListCamera))]
    public class BlendListCameraController : BaseVirtualCameraController<BlendListCameraModel> { 
        public override void Init(EntityDataModel dataModel, bool fromEditor = false) {
            if(Model == null) {
                Model = new BlendListCameraModel();
            }
            Model.InitModel(dataModel);
            base.Init(dataModel, fromEditor);
        }
        public override void Init(EntityFullModel serializedModel) {
            // The cast throws if the serialized model is not a BlendListCameraModel.
            Model = (BlendListCameraModel)serializedModel;
            base.Init(serializedModel);
        }
    }
}
