/*
 * The main entity contract. It has events for destruction, arrival, state execution and change,
 * interaction, status and trigger enter, exit and stay, plus spawning, lookup and removal. Lookups
 * read from three places: controllers on the current location, models in the save and models in
 * the cache. Each can be searched by id, by guid, or as a list for an id.
 */
using System;
using System.Collections.Generic;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Models;
using DRARITEC.EntitySystem.States;
using DRARITEC.ScenesSystem;
using UnityEngine;

namespace DRARITEC.EntitySystem.Controllers
{
    public interface IEntitiesController
    {
        event Action<EntityFullModel> EntityDestroyed;
        event Action<EntityFullModel,Vector3> EntityDestinationReached;
        
        event Action<EntityFullModel,EntitiesStates> EntityStateStartExecution;
        event Action<EntityFullModel,EntitiesStates> EntityStateFinishExecution; 
        event Action<EntityFullModel,EntitiesStates> EntityStateChanged;
        
        event Action<EntityFullModel, EntityInteractionType> EntityInteraction;
        event Action<EntityFullModel, EntityStatus> EntityStatusChanged;
        
        event Action<EntityFullModel,List<EntityFullModel>> TriggerEntityEnter;
        event Action<EntityFullModel,List<EntityFullModel>> TriggerEntityExit; 
        event Action<EntityFullModel,List<EntityFullModel>> TriggerEntityStay;
        
        /// <summary>
        /// The only spawn overload that takes an explicit local scale.
        /// </summary>
        BaseEntityController SpawnNewEntity(EntityIDs entityId, EntityIDs parent, Vector3 localPosition, Quaternion localRotation,
            Vector3 localScale);

        BaseEntityController SpawnSerializedEntity(EntityFullModel serializedModel);

        /// <summary>
        /// With only an id, this overload and the guid overload below both apply, so a call must
        /// pass a second argument to choose between them.
        /// </summary>
        BaseEntityController SpawnNewEntity(EntityIDs entityId,
            EntityIDs parent = EntityIDs.None,
            TransformAnchorComponent anchor = null);

        BaseEntityController SpawnNewEntity(EntityIDs entityId,
            string spawnerParentGuid = "",
            TransformAnchorComponent anchor = null);
        
        BaseEntityController GetEntityOnLocation(EntityIDs entityId);

        BaseEntityController GetEntityOnLocation(string guid);

        List<BaseEntityController> GetEntitiesOnLocation(EntityIDs entityId);
        
        EntityFullModel GetEntityFromSave(EntityIDs entityId);
        EntityFullModel GetEntityFromSave(string guid);
        
        List<EntityFullModel> GetEntitiesFromSave(EntityIDs entityId);
        
        EntityFullModel GetEntityFromCache(EntityIDs entityId);
        EntityFullModel GetEntityFromCache(string guid);
        
        List<EntityFullModel> GetEntitiesFromCache(EntityIDs entityId);
        
        /// <summary>
        /// Removes a single entity with this id; the plural version below removes all of them, or
        /// only the given amount.
        /// </summary>
        void KillEntityOnLocation(EntityIDs entityId);
        
        void KillEntitiesOnLocation(EntityIDs entityId);
        void KillEntitiesOnLocation(EntityIDs entityId, int amount);
        
        void KillEntityOnLocation(string guid);
        
        /// <summary>
        /// Children are found by the guid of their parent.
        /// </summary>
        List<BaseEntityController> GetChildEntitiesOnLocation(string guid);
        GameObject GetDummyObject(EntityFullModel entityFullModel);
    }
}
