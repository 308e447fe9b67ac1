/*
 * Connects a VirtualCameraModel to the shared virtual-camera controller on an object that must
 * carry a CinemachineVirtualCamera. The data-model Init reuses or creates the model and fills it
 * before base initialisation. The serialized Init adopts the given model and throws if its type
 * differs.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
    [RequireComponent(typeof(Cinemachine.CinemachineVirtualCamera))]
    public class VirtualCameraController : BaseVirtualCameraController<VirtualCameraModel>
    {
        public override void Init(EntityDataModel dataModel, bool fromEditor = false)
        {
            if (Model == null)
            {
                Model = new VirtualCameraModel();
            }

            Model.InitModel(dataModel);
            base.Init(dataModel, fromEditor);
        }

        public override void Init(EntityFullModel serializedModel)
        {
            Model = (VirtualCameraModel)serializedModel;
            base.Init(serializedModel);
        }
    }
}
