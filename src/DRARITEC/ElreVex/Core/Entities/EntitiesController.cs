/*
 * Manages the entities of the current location. It reconciles the live scene with cached entity
 * snapshots and looks up entity models in the cache or in the last save. It also collects the
 * static entity hierarchy and sets up the player character and cameras. LoadEntitiesFromCache
 * kills scene entities missing from the cache, spawns the cached ones, then polls every frame
 * until all entities settle before raising EntitiesFromCacheLoaded. SetPlayerCharacter and
 * LinkCameraToEasyTouch only find what is already in EntitiesOnLocation, such as entities added by
 * GetStaticEntitiesOnLocation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.NodeQuestSystem;
using DRARITEC.ScenesSystem;
using DRARITEC.Unity.Extensions;
using HedgehogTeam.EasyTouch;
using UniRx;
using UnityDI;
using UnityEngine;

using Debug = UnityEngine.Debug;
using EntityFullModel = DRARITEC.EntitySystem.Models.EntityFullModel;

namespace DRARITEC.ElreVex.Core.Entities
{
    public class EntitiesController : BaseEntitiesController, ILeoTigEntitiesController
    {
        [Dependency]
        public GameSaveController GameSaveController { get; set; }

        [Dependency]
        public ScenesSystemController ScenesSystemController { get; set; }

        [Dependency]
        public ILocationLoadedChecker LocationLoadedChecker { get; set; }

        #region Events

        /// <summary>
        /// Receives the scene id captured when loading began. It is raised even when the cache was
        /// empty, because the warning branch still reaches the wait below.
        /// </summary>
        public event Action<SceneId> EntitiesFromCacheLoaded;

        #endregion

        public void LoadEntitiesFromCache()
        {
            var currentLocation = ScenesSystemController.GetCurrentSneneId();
            var collectedEntities = EntityCacheController.GetEntities(currentLocation);

            if (collectedEntities == null || !collectedEntities.Any())
            {
                Debug.LogWarning("Can't find location entitites to load!");
            }
            else
            {
                // GUID set difference: with scene entities A, B, C and cached A, C, D, only B is
                // killed. ToList fixes the result before any Kill runs. Except also removes
                // duplicates, so each GUID appears once.
                var entitiesToKill = LocationController.EntitiesOnLocation
                                                       .Select(x => x.BaseModel.EntitiyGuid)
                                                       .Except(collectedEntities.Select(x => x.EntitiyGuid))
                                                       .ToList();
                foreach (var entityGuid in entitiesToKill)
                {
                    // Looks the entity up again by GUID, so when several scene entities share a
                    // GUID only the first one is killed.
                    var entity = LocationController.EntitiesOnLocation.FirstOrDefault(x => x.BaseModel.EntitiyGuid == entityGuid);
                    if (entity != null)
                    {
                        Debug.Log($"[EntitiesController]: Entity wtih ID {entity.BaseModel.DataModel.EntityId} on gameobject {entity.gameObject.name} don't exist in save and would be killed!");
                        entity.Kill();
                    }
                }
                // Every cached entity is passed to SpawnSerializedEntity, including those whose
                // GUID already exists in the scene.
                foreach (var entity in collectedEntities)
                {
                    SpawnSerializedEntity(entity);
                }
            }
            
                                             // Subscribe starts the coroutine, and DoOnCompleted
                                             // raises the event once the wait loop below finishes.
                                             Observable.FromCoroutine(WaitForEntityInitilize).DoOnCompleted(() =>
                                                                                                            {
                                                                                                                EntitiesFromCacheLoaded?.Invoke(currentLocation);
                                                                                                            }).Subscribe();
        }

        private IEnumerator WaitForEntityInitilize()
        {
            // Keeps waiting while no scene is set, the list is null, or any non-null entity lacks
            // runtime initialization, is not initialized, still has set-state actions, or is
            // changing state. Null entries are skipped. An empty list passes all checks, so the
            // wait then ends as soon as a scene id is set.
            while (ScenesSystemController.GetCurrentSneneId() == SceneId.Empty ||
                   LocationController.EntitiesOnLocation == null ||
                   !LocationController.EntitiesOnLocation.Where(x => x != null).All(x => x.HasRuntimeInitialization) ||
                   !LocationController.EntitiesOnLocation.Where(x => x != null).All(x => x.IsInitialized) || 
                   !LocationController.EntitiesOnLocation.Where(x => x != null).All(x => !x.HasSetStateActions) || 
                   !LocationController.EntitiesOnLocation.Where(x => x != null).All(x => !x.IsCurrentlyChangeState))
                   
            {
                yield return new WaitForEndOfFrame();
            }
        }

        public override EntityFullModel GetEntityFromCache(EntityIDs entityId)
        {
            // Returns the first cached match, or null if there is none.
            return GetEntitiesFromCache(entityId).FirstOrDefault();
        }

        public override EntityFullModel GetEntityFromCache(string guid)
        {
            return EntityCacheController.GetEntity(guid);
        }

        public override List<EntityFullModel> GetEntitiesFromCache(EntityIDs entityId)
        {
            return EntityCacheController.GetEntities().Where(x => x.DataModel.EntityId == entityId).ToList();
        }

        public override EntityFullModel GetEntityFromSave(EntityIDs entityId)
        {
            return GetEntitiesFromSave(entityId).FirstOrDefault();
        }

        public override EntityFullModel GetEntityFromSave(string guid)
        {
            // Because saved entities are flattened across all locations, this returns the first
            // GUID match in save order.
            return GetSavedEntities().FirstOrDefault(x => x.EntitiyGuid == guid);
        }

        public override List<EntityFullModel> GetEntitiesFromSave(EntityIDs entityId)
        {
            return GetSavedEntities().Where(x => x.DataModel.EntityId == entityId).ToList();
        }

        private IEnumerable<EntityFullModel> GetSavedEntities()
        {
            // Yields an empty sequence when there are no saves or the last save has no location
            // states, so the save lookups return null or an empty list instead of throwing.
            var locations = GameSaveController.NoSaves ? null : GameSaveController.LastSave.LocationsState;
            return locations == null ? Enumerable.Empty<EntityFullModel>() : locations.SelectMany(x => x.EntitiesOnLocation);
        }
        
        /// <summary>
        /// Depth-first walk starting at the location root by default. The root is added only when
        /// withRoot is true. Recursive calls pass false because the parent loop has already added
        /// each child. Children without a BaseEntityController are skipped along with all their
        /// descendants.
        /// </summary>
        public void GetStaticEntitiesOnLocation(BaseEntityController entity = null, bool withRoot = true)
        {
            if (entity == null)
            {
                entity = LocationController.LocationEntitiesRoot;
            }

            if (withRoot)
            {
                LocationController.EntitiesOnLocation.Add(entity);
            }

            foreach (var child in entity.transform.GetChildren())
            {
                if (child.gameObject.GetComponent<BaseEntityController>() != null)
                {
                    var childEntity = child.gameObject.GetComponent<BaseEntityController>();
                    LocationController.EntitiesOnLocation.Add(childEntity);
                    GetStaticEntitiesOnLocation(childEntity, false);
                }
            }
        }
        
        public PlayableCharController SetPlayerCharacter(EntityIDs playableCharacter, Vector3 localPosition = default(Vector3), Quaternion localRotation = default(Quaternion))
        {
            // The explicit cast throws InvalidCastException if an entity with this id exists but
            // is not a PlayableCharController.
            var playableChar = (PlayableCharController)LocationController.EntitiesOnLocation.FirstOrDefault(x => x.EntityId == playableCharacter);

            if (playableChar == null)
            {
                Debug.Log("Char isn't spawned. Character " + playableCharacter + " will be spawned");
                playableChar = (PlayableCharController)SpawnNewEntity(playableCharacter, LocationController.LocationEntitiesRoot.BaseModel.DataModel.EntityId, localPosition, localRotation, Vector3.one);
            }
            else
            {
                // Default arguments mean "keep the current transform", so an existing character
                // cannot be moved to exactly (0,0,0) through this call. default(Quaternion) is all
                // zeros, not identity, so passing Quaternion.identity does rotate the character.
                if (localPosition != default(Vector3))
                {
                    playableChar.gameObject.transform.localPosition = localPosition;
                }
                
                if (!localRotation.Equals(default(Quaternion)))
                {
                    playableChar.gameObject.transform.localRotation = localRotation;
                }
            }

            playableChar.Model.IsActive = true;
            playableChar.UserInputEnable = true;

            var mainPlayerCamera = LocationController.EntitiesOnLocation.OfType<ICameraController>().FirstOrDefault(x => x.CameraModel.IsDefaultPlayerCamera);
            // Adds the collision component only if it is missing, so repeated calls do not stack
            // copies.
            if (playableChar.GetComponent<CameraCollisionController>() == null)
            {
                playableChar.gameObject.AddComponent<CameraCollisionController>();
            }
            // The first entity flagged as the default player camera follows the character and gets
            // top priority.
            if (mainPlayerCamera != null)
            {
                mainPlayerCamera.SetFollowTarget(playableChar.transform);
                mainPlayerCamera.SetToTopPriority();
            }
            else
            {
                Debug.LogError("Can't find Main Player Camera");
            }

            return playableChar;
        }

        public void LinkCameraToEasyTouch()
        {

            // Takes the first CameraBrain entity. The as cast yields null if it is not a
            // CameraBrainController, and that case ends in the error log.
            var playerCamera = LocationController.EntitiesOnLocation.FirstOrDefault(x => x.EntityType == EntityType.CameraBrain)as CameraBrainController;
            if (playerCamera != null)
            {
                EasyTouch.AddCamera(playerCamera.AttachedCamera);
            }
            else
            {
                Debug.LogError("[SceneController]: Can't find player camera!");
            }
        }
    }
}
