/*
 * Looks up the prefab for an entity id.
 */
using UnityEngine;

namespace DRARITEC.EntitySystem.Controllers
{
    public interface IPrefabManager
    {
        GameObject GetEntityPrefab(EntityIDs entityId);
    }
}
