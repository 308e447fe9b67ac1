/*
 * Connects a PlayableDirectorModel to the entity controller on an object that must carry a
 * PlayableDirector. The data-model Init reuses or creates the model and fills it before base
 * initialisation. The serialized Init adopts the given model, and its cast throws if the model is
 * another type.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using UnityEngine;
using UnityEngine.Playables;

namespace DRARITEC.ElreVex.Controllers
{
    [RequireComponent(typeof(PlayableDirector))]
    public class PlayableDirectorController : EntityController<PlayableDirectorModel>
    {
        public override void Init(EntityDataModel dataModel, bool fromEditor = false)
        {
            if (Model == null)
            {
                Model = new PlayableDirectorModel();
            }

            Model.InitModel(dataModel);
            base.Init(dataModel, fromEditor);
        }

        public override void Init(EntityFullModel serializedModel)
        {
            Model = (PlayableDirectorModel)serializedModel;
            base.Init(serializedModel);
        }
    }
}
