/*
 * Derives the name of the generated states enum and the path of its source file from an entity id,
 * and passes data model lookups to EntitySystemTools.
 */
using UnityEngine;

namespace DRARITEC.EntitySystem.Extensions
{
    public static class EntityIdsExtension
    {
        public static string GetStatesEnumName(this EntityIDs entityId)
        {
            return entityId + "States";
        }

        public static string GetAbsoluteStatesEnumFilePath(this EntityIDs entityId)
        {
            string name = entityId.GetStatesEnumName() + ".cs";
            // For an id named X this gives Application.dataPath plus
            // /Scripts/EntitySystem/States/XStates.cs.
            return Application.dataPath + $"/Scripts/EntitySystem/States/{name}";
        }

        public static EntityDataModel GetDataModelById(this EntityIDs entityId)
        {
            return EntitySystemTools.GetDataModelById(entityId);
        }
    }
}
