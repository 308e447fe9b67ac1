/*
 * Spawner entity model holding the entity models it contains, starting with an empty list.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem.Models;

namespace DRARITEC.ElreVex.Models
{
    [System.Serializable]
    public class SpawnerModel : EntityFullModel
    {
        public List<EntityFullModel> EntitiesOnSpawner = new List<EntityFullModel>();
    }
}
