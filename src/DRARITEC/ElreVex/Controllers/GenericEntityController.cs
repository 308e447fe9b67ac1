/*
 * Connects a GenericEntityModel to the shared entity controller. The data-model Init reuses or
 * creates the model and fills it before base initialisation. The serialized Init adopts the given
 * model, and its cast throws if the model is another type.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
    public class GenericEntityController : EntityController<GenericEntityModel>
    {
        public override void Init(EntityDataModel dataModel, bool fromEditor = false)
        {
            if (Model == null)
            {
                Model = new GenericEntityModel();
            }

            Model.InitModel(dataModel);
            base.Init(dataModel, fromEditor);
        }

        public override void Init(EntityFullModel serializedModel)
        {
            Model = (GenericEntityModel)serializedModel;
            base.Init(serializedModel);
        }
    }
}
