/*
 * Collects reports from individual entity controllers and re-raises them as events that carry each
 * entity's model instead of its controller. On the way it keeps the entity cache and the
 * location's entity list up to date. It also spawns entities from prefabs, either fresh from a
 * data model or rebuilt from a serialized model. Each spawned entity is parented under another
 * entity or under the location root and is registered in LocationController.EntitiesOnLocation
 * before its initialisation callback runs. All lookups and kills search that same list. Reads from
 * the save and the cache are left to subclasses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Models;
using DRARITEC.EntitySystem.States;
using DRARITEC.Unity.Extensions;
using UnityDI;
using UnityEngine;

namespace DRARITEC.EntitySystem.Controllers
{
    /// <summary>
    /// Abstract base that turns controller-level reports into model-level events and owns spawning,
    /// lookup and killing for entities on the current location.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "ConstantNullCoalescingCondition")]
    public abstract class BaseEntitiesController : IEntitiesController, IDependent
    {
        /// <summary>
        /// The three injected services are used without null checks by the report, spawn and lookup
        /// methods, so they must be set before any of those methods is called.
        /// </summary>
        [Dependency]
        public ILocationController LocationController { get; set; }
        [Dependency]
        public IPrefabManager PrefabManager { get; set; }
        [Dependency]
        public IEntityCacheController EntityCacheController { get; set; }

        /// <summary>
        /// Each trigger report goes straight to a virtual hook, so a subclass can override the hook
        /// and change what subscribers receive.
        /// </summary>
        public void ReportTriggerEntityEnter(BaseEntityController triggerController, List<BaseEntityController> entitiesInTrigger)
        {
            this.OnTriggerEntityEnter(triggerController, entitiesInTrigger);
        }

        public void ReportTriggerEntityStay(BaseEntityController triggerController, List<BaseEntityController> entitiesInTrigger)
        {
            this.OnTriggerEntityStay(triggerController, entitiesInTrigger);
        }

        public void ReportTriggerEntityExit(BaseEntityController triggerController, List<BaseEntityController> entitiesInTrigger)
        {
            this.OnTriggerEntityExit(triggerController, entitiesInTrigger);
        }

        /// <summary>
        /// The entity is removed from the cache first, and only then does the hook drop it from the
        /// location list and raise EntityDestroyed.
        /// </summary>
        public void ReportEntityDestroyed(BaseEntityController destroyedEntity)
        {
            EntityCacheController.RemoveEntity(destroyedEntity);
            this.OnEntityDestroyed(destroyedEntity);
        }

        public void ReportEntityDestinationReached(BaseEntityController entity, Vector3 destination)
        {
            this.OnEntityDestinationReached(entity, destination);
        }

        /// <summary>
        /// The entity is passed to AddEntity on every state-start report, and again on state-change
        /// and status-change reports, so one entity reaches the cache many times. How repeats are
        /// handled is up to the cache controller.
        /// </summary>
        public void ReportEntityStateStartExecution(BaseEntityController entity, EntitiesStates state)
        {
            EntityCacheController.AddEntity(entity);
            this.OnEntityStateStartExecution(entity, state);
        }

        public void ReportEntityStateFinishExecution(BaseEntityController entity, EntitiesStates state)
        {
            this.OnEntityStateFinishExecution(entity, state);
        }

        public void ReportEntityStateChanged(BaseEntityController entity, EntitiesStates state)
        {
            EntityCacheController.AddEntity(entity);
            this.OnEntityStateChanged(entity, state);
        }

        public void ReportEntityInteracted(BaseEntityController entity, EntityInteractionType interaction)
        {
            this.OnEntityInteracted(entity, interaction);
        }

        public void ReportEntityStatusChanged(BaseEntityController entity, EntityStatus status)
        {
            EntityCacheController.AddEntity(entity);
            this.OnEntityStatusChanged(entity, status);
        }

        #region Report Events

        /// <summary>
        /// Subscribers receive the entity's BaseModel, never the BaseEntityController that reported
        /// the event.
        /// </summary>
        public event Action<EntityFullModel> EntityDestroyed;
        public event Action<EntityFullModel, Vector3> EntityDestinationReached;
        public event Action<EntityFullModel, EntitiesStates> EntityStateStartExecution;
        public event Action<EntityFullModel, EntitiesStates> EntityStateFinishExecution;
        public event Action<EntityFullModel, EntitiesStates> EntityStateChanged;
        public event Action<EntityFullModel, EntityInteractionType> EntityInteraction;
        public event Action<EntityFullModel, EntityStatus> EntityStatusChanged;
        public event Action<EntityFullModel, List<EntityFullModel>> TriggerEntityEnter;
        public event Action<EntityFullModel, List<EntityFullModel>> TriggerEntityExit;
        public event Action<EntityFullModel, List<EntityFullModel>> TriggerEntityStay;


        /// <summary>
        /// Each event hook converts the controller to its BaseModel and invokes the event only when
        /// at least one handler is attached. With no handlers, the report has no effect beyond any
        /// cache update already made.
        /// </summary>
        protected virtual void OnEntityDestinationReached(BaseEntityController entity, Vector3 destination)
        {
            if (this.EntityDestinationReached != null)
            {
                this.EntityDestinationReached(entity.BaseModel, destination);
            }
        }

        protected virtual void OnEntityStateStartExecution(BaseEntityController entity, EntitiesStates state)
        {
            if (this.EntityStateStartExecution != null)
            {
                this.EntityStateStartExecution(entity.BaseModel, state);
            }
        }

        protected virtual void OnEntityStateFinishExecution(BaseEntityController entity, EntitiesStates state)
        {
            if (this.EntityStateFinishExecution != null)
            {
                this.EntityStateFinishExecution(entity.BaseModel, state);
            }
        }

        protected virtual void OnEntityStateChanged(BaseEntityController entity, EntitiesStates state)
        {
            if (this.EntityStateChanged != null)
            {
                this.EntityStateChanged(entity.BaseModel, state);
            }
        }

        protected virtual void OnEntityInteracted(BaseEntityController entity, EntityInteractionType interaction)
        {
            if (this.EntityInteraction != null)
            {
                this.EntityInteraction(entity.BaseModel, interaction);
            }
        }

        protected virtual void OnEntityStatusChanged(BaseEntityController entity, EntityStatus status)
        {
            if (this.EntityStatusChanged != null)
            {
                this.EntityStatusChanged(entity.BaseModel, status);
            }
        }

        /// <summary>
        /// A new list of models is built on each call, and only when handlers exist, so the
        /// conversion cost is skipped when no one listens. An empty entitiesInTrigger list produces
        /// an empty list of models.
        /// </summary>
        protected virtual void OnTriggerEntityEnter(BaseEntityController triggerController, List<BaseEntityController> entitiesInTrigger)
        {
            if (this.TriggerEntityEnter != null)
            {
                this.TriggerEntityEnter(triggerController.BaseModel, entitiesInTrigger.Select(x => x.BaseModel).ToList());
            }
        }

        protected virtual void OnTriggerEntityStay(BaseEntityController triggerController, List<BaseEntityController> entitiesInTrigger)
        {
            if (this.TriggerEntityStay != null)
            {
                this.TriggerEntityStay(triggerController.BaseModel, entitiesInTrigger.Select(x => x.BaseModel).ToList());
            }
        }

        protected virtual void OnTriggerEntityExit(BaseEntityController triggerController, List<BaseEntityController> entitiesInTrigger)
        {
            if (this.TriggerEntityExit != null)
            {
                this.TriggerEntityExit(triggerController.BaseModel, entitiesInTrigger.Select(x => x.BaseModel).ToList());
            }
        }

        /// <summary>
        /// The entity is removed from the location list before the event fires, so a handler that
        /// searches EntitiesOnLocation no longer finds it. Remove takes out only the first
        /// occurrence.
        /// </summary>
        protected virtual void OnEntityDestroyed(BaseEntityController destroyedEntity)
        {
            if (LocationController.EntitiesOnLocation.Contains(destroyedEntity))
            {
                LocationController.EntitiesOnLocation.Remove(destroyedEntity);
            }

            if (this.EntityDestroyed != null)
            {
                this.EntityDestroyed(destroyedEntity.BaseModel);
            }
        }

        #endregion Report Events

        #region Entities Managment

        /// <summary>
        /// Creates a fresh entity with an explicit local transform under the first location entity
        /// whose id matches parent. Init runs before parenting, and UpdatePositionInfo runs only
        /// after the local transform is final. The entity is added to EntitiesOnLocation before
        /// OnEntityInitialied, so code in that callback can already find it. OnEntitySpawned then
        /// adds it to the cache.
        /// </summary>
        public virtual BaseEntityController SpawnNewEntity(EntityIDs entityId, EntityIDs parent, Vector3 localPosition, Quaternion localRotation, Vector3 localScale)
        {
            EntityDataModel entityData = EntitySystemTools.GetDataModelById(entityId);
            if (entityData == null)
            {
                Debug.LogError("Can't find entity with id " + entityId);
                return null;
            }

            // If the parent lookup fails, null is returned before anything is instantiated, so no
            // object is left behind.
            var thePerentEntity = this.GetEntityOnLocation(parent);
            if (thePerentEntity == null)
            {
                Debug.LogError("Can't find parent entity!");
                return null;
            }

            var entityPrefab = PrefabManager.GetEntityPrefab(entityData.EntityId);
            GameObject gameObj = GameObject.Instantiate(entityPrefab);
            BaseEntityController baseEntity = gameObj.GetComponent<BaseEntityController>();
            baseEntity.Init(entityData);
            gameObj.transform.SetParent(thePerentEntity.gameObject.transform);
            gameObj.transform.localPosition = localPosition;
            gameObj.transform.localRotation = localRotation;
            gameObj.transform.localScale = localScale;
            baseEntity.BaseModel.ParentGuid = thePerentEntity.BaseModel.EntitiyGuid;
            baseEntity.BaseModel.LocationId = LocationController.CurrentSceneId;

            baseEntity.UpdatePositionInfo();

            // A null model means the entity starts from its default state rather than from saved
            // data.
            baseEntity.SetStateByModel(null);

            LocationController.EntitiesOnLocation.Add(baseEntity);
            baseEntity.OnEntityInitialied();

            this.OnEntitySpawned(baseEntity);

            return baseEntity;
        }

        /// <summary>
        /// Restores an entity from a serialized model, matched by GUID against the entities already
        /// on the location. Neither path calls OnEntitySpawned, so this method does not add to the
        /// cache.
        /// </summary>
        public virtual BaseEntityController SpawnSerializedEntity(EntityFullModel serializedModel)
        {
            BaseEntityController baseEntity = LocationController.EntitiesOnLocation.FirstOrDefault(x => x.BaseModel.EntitiyGuid == serializedModel.EntitiyGuid);
            // When the GUID is already present, the existing object is re-initialised in place.
            // Its position and rotation are reset, but its parent and scale are kept, and it is
            // not added to the location list a second time.
            if (baseEntity != null)
            {
                Debug.Log("Entity " + baseEntity.BaseModel.DataModel.EntityId + " with GUID " + serializedModel.EntitiyGuid + " is already on scene");
                baseEntity.Init(serializedModel);
                baseEntity.transform.localPosition = serializedModel.LocalPosition;
                baseEntity.transform.localRotation = serializedModel.LocalRotation;
                baseEntity.UpdatePositionInfo();
                baseEntity.SetStateByModel(serializedModel);
                baseEntity.OnEntityInitialied();
                return baseEntity;
            }
            // The data model found here serves only to choose the prefab. Init receives the
            // serialized model itself.
            EntityDataModel entityData = EntitySystemTools.GetDataModelById(serializedModel.DataModel.EntityId);
            if (entityData == null)
            {
                Debug.LogError("Can't find entity with id " + serializedModel.DataModel.EntityId);
                return null;
            }

            var entityPrefab = PrefabManager.GetEntityPrefab(entityData.EntityId);
            GameObject gameObj = GameObject.Instantiate(entityPrefab);
            baseEntity = gameObj.GetComponent<BaseEntityController>();
            baseEntity.Init(serializedModel);

            // The parent is looked up by the ParentGuid that Init copied from the model, so
            // parents must already be on the location before their children are restored. When the
            // parent is missing, the new object is destroyed and null is returned.
            var parentBase = LocationController.EntitiesOnLocation.FirstOrDefault(x => x.BaseModel.EntitiyGuid == 
                                                                                       baseEntity.BaseModel.ParentGuid);
            if (parentBase == null)
            {
                Debug.LogWarning("Can't find parent with GUID: "+ baseEntity.BaseModel.ParentGuid + 
                                 " for model " + baseEntity.BaseModel.DataModel.EntityId + " and GUID " +
                                 baseEntity.BaseModel.EntitiyGuid);
                GameObject.Destroy(gameObj);
                return null;
            }

            gameObj.transform.SetParent(parentBase.gameObject.transform);
            gameObj.transform.localPosition = baseEntity.BaseModel.LocalPosition;
            gameObj.transform.localRotation = baseEntity.BaseModel.LocalRotation;
            gameObj.transform.localScale = baseEntity.BaseModel.Scale;

            baseEntity.UpdatePositionInfo();

            baseEntity.SetStateByModel(serializedModel);

            LocationController.EntitiesOnLocation.Add(baseEntity);
            baseEntity.OnEntityInitialied();

            return baseEntity;
        }

        /// <summary>
        /// A parent entity is looked up only when both parent is not None and an anchor is given.
        /// For example, passing a parent id with a null anchor skips the lookup and parents the
        /// entity under LocationEntitiesRoot.
        /// </summary>
        public virtual BaseEntityController SpawnNewEntity(EntityIDs entityId, EntityIDs parent = EntityIDs.None,
                                                           TransformAnchorComponent anchor = null)
        {
            EntityDataModel entityData = EntitySystemTools.GetDataModelById(entityId);
            if (entityData == null)
            {
                Debug.LogError("Can't find entity with id " + entityId);
                return null;
            }

            BaseEntityController parentEntity = null;

            if (parent != EntityIDs.None && anchor != null)
            {
                parentEntity = GetEntityOnLocation(parent);
                if (parentEntity == null)
                {
                    Debug.LogError("Can't find parent entity!");
                    return null;
                }
            }

            // The transform is applied after Init, so values written to the object here are not
            // overwritten by Init.
            var entityPrefab = PrefabManager.GetEntityPrefab(entityData.EntityId);
            GameObject gameObj = GameObject.Instantiate(entityPrefab);
            BaseEntityController baseEntity = gameObj.GetComponent<BaseEntityController>();
            baseEntity.Init(entityData);

            if (parentEntity != null)
            {
                gameObj.transform.SetParent(parentEntity.gameObject.transform);
                gameObj.transform.localPosition = anchor.LocalPosition;
                gameObj.transform.localRotation = anchor.LocalRotation;
                gameObj.transform.localScale = anchor.Scale;
                baseEntity.BaseModel.ParentGuid = parentEntity.BaseModel.EntitiyGuid;
            }
            else
            {
                gameObj.transform.SetParent(LocationController.LocationEntitiesRoot.gameObject.transform);
                baseEntity.BaseModel.ParentGuid = LocationController.LocationEntitiesRoot.BaseModel.EntitiyGuid;
            }
            baseEntity.BaseModel.LocationId = LocationController.CurrentSceneId;

            baseEntity.UpdatePositionInfo();

            baseEntity.SetStateByModel(null);

            LocationController.EntitiesOnLocation.Add(baseEntity);
            baseEntity.OnEntityInitialied();

            this.OnEntitySpawned(baseEntity);

            return baseEntity;
        }


        /// <summary>
        /// The parent lookup by GUID is mandatory even with the default argument: if no entity has
        /// that GUID, null is returned before instantiation. The spawner acts only as a reference
        /// frame.
        /// </summary>
        public virtual BaseEntityController SpawnNewEntity(EntityIDs entityId, string spawnerParentGuid = "", 
                                                           TransformAnchorComponent anchor = null)
        {
            EntityDataModel entityData = EntitySystemTools.GetDataModelById(entityId);
            if (entityData == null)
            {
                Debug.LogError("Can't find entity with id " + entityId);
                return null;
            }

            BaseEntityController parentEntity = null;

            parentEntity = GetEntityOnLocation(spawnerParentGuid);
            if (parentEntity == null)
            {
                Debug.LogError("Can't find parent entity!");
                return null;
            }

            var entityPrefab = PrefabManager.GetEntityPrefab(entityData.EntityId);
            GameObject gameObj = GameObject.Instantiate(entityPrefab);
            BaseEntityController baseEntity = gameObj.GetComponent<BaseEntityController>();
            baseEntity.Init(entityData);

            // With an anchor, the object is first placed under the spawner so that the anchor's
            // local values are measured relative to the spawner. For example, an anchor at local
            // (0, 1, 0) puts the object one unit along the spawner's up axis.
            if (anchor != null)
            {
                gameObj.transform.SetParent(parentEntity.gameObject.transform);
                gameObj.transform.localPosition = anchor.LocalPosition;
                gameObj.transform.localRotation = anchor.LocalRotation;
                gameObj.transform.localScale = anchor.Scale;
            }
            // Reparenting with SetParent keeps the world pose, so the entity stays where the
            // spawner placed it but now belongs to the location root. ParentGuid therefore always
            // names the root, never the spawner.
            gameObj.transform.SetParent(LocationController.LocationEntitiesRoot.gameObject.transform);
            baseEntity.BaseModel.ParentGuid = LocationController.LocationEntitiesRoot.BaseModel.EntitiyGuid;
            baseEntity.BaseModel.LocationId = LocationController.CurrentSceneId;

            baseEntity.UpdatePositionInfo();

            baseEntity.SetStateByModel(null);

            LocationController.EntitiesOnLocation.Add(baseEntity);
            baseEntity.OnEntityInitialied();

            OnEntitySpawned(baseEntity);

            return baseEntity;
        }

        /// <summary>
        /// Every SpawnNewEntity overload calls this as its last step before returning.
        /// </summary>
        private void OnEntitySpawned(BaseEntityController spawnedEntity)
        {
            this.EntityCacheController.AddEntity(spawnedEntity);
        }

        /// <summary>
        /// Matches on the controller's EntityId and returns the first hit in list order, or null
        /// when nothing matches.
        /// </summary>
        public virtual BaseEntityController GetEntityOnLocation(EntityIDs entityId)
        {
            var theEntity = LocationController.EntitiesOnLocation.FirstOrDefault(x => x.EntityId == entityId);
            return theEntity;
        }

        /// <summary>
        /// Matches on BaseModel.EntitiyGuid, returning the first match or null.
        /// </summary>
        public virtual BaseEntityController GetEntityOnLocation(string guid)
        {
            var theEntity = LocationController.EntitiesOnLocation.FirstOrDefault(x => x.BaseModel.EntitiyGuid == guid);
            return theEntity;
        }

        /// <summary>
        /// Matches on BaseModel.DataModel.EntityId, a different property path from the
        /// single-entity lookup by id. ToList returns a new list that later changes to
        /// EntitiesOnLocation do not affect.
        /// </summary>
        public virtual List<BaseEntityController> GetEntitiesOnLocation(EntityIDs entityId)
        {
            var theEntities = LocationController.EntitiesOnLocation.Where(x => x.BaseModel.DataModel.EntityId ==
                                                              entityId).ToList();
            return theEntities;
        }

        /// <summary>
        /// Kills only the first matching entity. When nothing matches, an error is logged and
        /// nothing happens.
        /// </summary>
        public virtual void KillEntityOnLocation(EntityIDs entityToKill)
        {
            var theEntity = GetEntityOnLocation(entityToKill);
            if (theEntity == null)
            {
                Debug.LogError("Can't find entity to kill with ID: " + entityToKill);
                return;
            }

            theEntity.Kill();
        }

        /// <summary>
        /// The targets are a snapshot from GetEntitiesOnLocation, so EntitiesOnLocation can change
        /// while the loop runs without breaking iteration.
        /// </summary>
        public virtual void KillEntitiesOnLocation(EntityIDs entityId)
        {
            List<BaseEntityController> theEntitiesToKill = GetEntitiesOnLocation(entityId);
            foreach (var target in theEntitiesToKill)
            {
                if (target != null)
                {
                    target.Kill();
                }
            }
        }

        /// <summary>
        /// Kills up to amount matching entities in list order. For example, with 5 found, amount 3
        /// kills indices 0 to 2, while amount 7 logs a warning and kills all 5. Zero or a negative
        /// amount kills nothing.
        /// </summary>
        public virtual void KillEntitiesOnLocation(EntityIDs entityId, int amount)
        {
            var targets = GetEntitiesOnLocation(entityId);
            if (amount <= targets.Count)
            {
                for (int i = 0; i < amount; i++)
                {
                    targets[i].Kill();
                }
            }
            else
            {
                Debug.LogWarning("[KillEntities] Only " + targets.Count + " with id " + entityId + " found!");
                for (int i = 0; i < targets.Count; i++)
                {
                    targets[i].Kill();
                }
            }
        }

        /// <summary>
        /// Same as the id variant, but the single target is matched by GUID.
        /// </summary>
        public virtual void KillEntityOnLocation(string guid)
        {
            var theEntity = GetEntityOnLocation(guid);
            if (theEntity == null)
            {
                Debug.LogError("Can't find entity to kill with GUID: " + guid);
                return;
            }

            theEntity.Kill();
        }

        /// <summary>
        /// Collects the BaseEntityController of each Transform yielded by GetChildren on the
        /// parent's transform. Children without that component are skipped.
        /// </summary>
        public virtual List<BaseEntityController> GetChildEntitiesOnLocation(string guid)
        {
            var parent = this.GetEntityOnLocation(guid);
            List<BaseEntityController> childEntities = new List<BaseEntityController>();

            foreach (Transform child in parent.transform.GetChildren())
            {
                if (child.gameObject.GetComponent<BaseEntityController>() != null)
                {
                    var entity = child.gameObject.GetComponent<BaseEntityController>();
                    childEntities.Add(entity);
                }
            }

            return childEntities;
        }

        /// <summary>
        /// Builds a plain prefab instance at the model's local transform under its recorded parent.
        /// The instance gets no Init, no state, no list entry and no cache entry, so the caller
        /// owns it and must destroy it. Null is returned when the parent is not on the location.
        /// </summary>
        public virtual GameObject GetDummyObject(EntityFullModel entityFullModel)
        {
            EntityDataModel entityData = EntitySystemTools.GetDataModelById(entityFullModel.DataModel.EntityId);

            BaseEntityController parentEntity = null;

            parentEntity = this.GetEntityOnLocation(entityFullModel.ParentGuid);
            if (parentEntity == null)
            {
                Debug.LogError("Can't find parent entity!");
                return null;
            }

            var entityPrefab = PrefabManager.GetEntityPrefab(entityData.EntityId);
            GameObject gameObj = GameObject.Instantiate(entityPrefab);

            gameObj.transform.SetParent(parentEntity.gameObject.transform);
            gameObj.transform.localPosition = entityFullModel.LocalPosition;
            gameObj.transform.localRotation = entityFullModel.LocalRotation;
            gameObj.transform.localScale = entityFullModel.Scale;

            return gameObj;
        }

        #endregion Entities Managment

        public void OnInjected()
        {
        }

        /// <summary>
        /// Lookups of saved entity models, implemented by subclasses. These return models, not live
        /// controllers.
        /// </summary>
        public abstract EntityFullModel GetEntityFromSave(EntityIDs entityId);
        public abstract EntityFullModel GetEntityFromSave(string guid);
        public abstract List<EntityFullModel> GetEntitiesFromSave(EntityIDs entityId);

        /// <summary>
        /// Lookups of cached entity models, implemented by subclasses. They pair with the cache
        /// that the report and spawn methods fill through EntityCacheController.
        /// </summary>
        public abstract EntityFullModel GetEntityFromCache(EntityIDs entityId);
        public abstract EntityFullModel GetEntityFromCache(string guid);
        public abstract List<EntityFullModel> GetEntitiesFromCache(EntityIDs entityId);
    }
}
