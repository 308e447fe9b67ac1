/*
 * Static helpers with popup and field signatures for picking entities; each overload with fewer
 * arguments fills in a default and forwards to the fuller one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.EntitySystem.Extensions
{
    public static class EntitySystemGUI
    {
        public static EntityIDs EntityPopup(List<EntityType> entityTypes, EntityIDs entityId, string label)
        {
            // Returns EntityIDs.None whatever list, id or label is passed.
            return EntityIDs.None;
        }

        public static EntityIDs EntityPopup(EntityType entityType, EntityIDs entityId, string label)
        {
            // A single type is wrapped in a one-item list so that both overloads share one path.
            List<EntityType> entityTypes = new List<EntityType> { entityType };
            
            return EntityPopup(entityTypes, entityId, label);
        }

        public static void GuidField(
            ref EntityIDs id, ref string guid, ref string gameObjectName, string displayName = "Entity")
        {
            // BaseEntityController is the controller type passed on by default.
            GuidField(ref id, ref guid, ref gameObjectName, typeof(DRARITEC.EntitySystem.Controllers.BaseEntityController), displayName);
        }
        
        public static void GuidField(
            ref EntityIDs id,
            ref string guid,
            ref string gameObjectName,
            Type controllerType,
            string displayName = "Entity")
        {
            
        }

    }
}
