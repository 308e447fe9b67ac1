/*
 * Holds the current location's root entity, its entities and its scene id; a scene load reports
 * the root and the id.
 */
using System.Collections.Generic;
using DRARITEC.ScenesSystem;

namespace DRARITEC.EntitySystem.Controllers
{
    public interface ILocationController
    {
        BaseEntityController LocationEntitiesRoot { get; }
        List<BaseEntityController> EntitiesOnLocation { get; }

        SceneId CurrentSceneId { get; }
        
        void ReportSceneLoaded(BaseEntityController root, SceneId sceneId);
    }
}
