/*
 * Connects an ItemModel to the shared entity controller and exposes it through IItemController.
 * The data-model Init reuses or creates the model and fills it before base initialisation. The
 * serialized Init adopts the given model and throws if it is not an ItemModel.
 */
using DG.Tweening;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Views;
using DRARITEC.Unity;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using UniRx;
using UnityEngine;
using UnityEngine.AI;

namespace DRARITEC.ElreVex.Controllers
{
    public class ItemController : EntityController<ItemModel>, IItemController
    {
        public override void Init(EntityDataModel dataModel, bool fromEditor = false)
        {
            if (Model == null)
            {
                Model = new ItemModel();
            }

            Model.InitModel(dataModel);
            base.Init(dataModel, fromEditor);
        }

        public override void Init(EntityFullModel serializedModel)
        {
            Model = (ItemModel)serializedModel;
            base.Init(serializedModel);
        }
    }
}
