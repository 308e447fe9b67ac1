/*
 * A cache of entity models: controllers are added and removed, and models are read back by guid,
 * by location or all together.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ScenesSystem;

namespace DRARITEC.EntitySystem.Controllers
{
    public interface IEntityCacheController
    {
        void AddEntity(BaseEntityController entityController);
        void RemoveEntity(BaseEntityController entityController);

        EntityFullModel GetEntity(string guid);
        List<EntityFullModel> GetEntities(SceneId locationId);
        List<EntityFullModel> GetEntities();
    }
}
