/*
 * Tracks which location is loaded. ReportSceneLoaded, called by SceneController, stores the entity
 * root and scene id and starts an empty entity list. It then removes touch cameras whose Camera
 * reference is gone and, if the scenes system was injected, forwards the scene id to it.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ScenesSystem;
using UnityDI;

namespace DRARITEC.ElreVex.Core.Locations
{
    public class LocationController : IDependent, ILocationController
    {
        [Dependency]
        public ScenesSystemController ScenesSystemController { get; set; }

        /// <summary>
        /// No setup is needed after injection.
        /// </summary>
        public void OnInjected()
        {
        }

        public BaseEntityController LocationEntitiesRoot { get; private set; }
        /// <summary>
        /// Replaced with a new empty list on every scene report, so entries from the previous
        /// location never carry over.
        /// </summary>
        public List<BaseEntityController> EntitiesOnLocation { get; set; }
        public SceneId CurrentSceneId { get; private set; }

        public void ReportSceneLoaded(BaseEntityController root, SceneId sceneId)
        {
            LocationEntitiesRoot = root;
            CurrentSceneId = sceneId;
            EntitiesOnLocation = new List<BaseEntityController>();
            // Walks backward so that removing an entry does not shift cameras not yet visited.
            for (int i = HedgehogTeam.EasyTouch.EasyTouch.instance.touchCameras.Count - 1; i >= 0; i--)
            {
                var camera = HedgehogTeam.EasyTouch.EasyTouch.instance.touchCameras[i];

                try
                {
                    if (camera.camera == null)
                    {
                        HedgehogTeam.EasyTouch.EasyTouch.RemoveCamera(camera.camera);
                    }
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e);
                    throw;
                }
            }
            // The scenes system is only notified when the dependency was actually injected.
            if (ScenesSystemController != null)
            {
                ScenesSystemController.SceneLoaded(CurrentSceneId);
            }
        }
    }
}
