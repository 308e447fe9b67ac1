/*
 * Loads cached entities and announces the scene id they came from. It also gathers static entities
 * on a location, places the playable character and links the camera to touch input.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.EntitySystem.States;
using DRARITEC.ElreVex.BundleSystem;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.NodeQuestSystem;
using DRARITEC.ScenesSystem;
using UnityDI;
using UnityEngine;
using DRARITEC.Generic.Routines;
using DRARITEC.ElreVex.Cameras;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using DRARITEC.ElreVex.UI;

namespace DRARITEC.ElreVex.Core.Entities
{
    public interface ILeoTigEntitiesController
    {
        event Action<ScenesSystem.SceneId> EntitiesFromCacheLoaded;
        void LoadEntitiesFromCache();
        /// <summary>
        /// With the defaults, the entity argument is null and the root is included.
        /// </summary>
        void GetStaticEntitiesOnLocation(BaseEntityController entity = null, bool withRoot = true);

        /// <summary>
        /// The position defaults to Vector3.zero. The rotation defaults to default(Quaternion),
        /// which is all zeros and not Quaternion.identity.
        /// </summary>
        PlayableCharController SetPlayerCharacter(EntityIDs playableCharacter, Vector3 localPosition = default, Quaternion localRotation = default);

        void LinkCameraToEasyTouch();
    }
}
