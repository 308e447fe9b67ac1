/*
 * Spawns item entities onto anchor points defined by the TransformAnchorComponent data of this
 * spawner's entity definition. Awake matches each anchor to a child transform with the same local
 * position and rotation, and creates an empty child where none exists, so every anchor has a world
 * pose. An anchor counts as taken when an entity recorded in Model.EntitiesOnSpawner stands at
 * that anchor object's world position and rotation. SpawnItems repeatedly asks for a random free
 * anchor and spawns one entity per anchor until the count is met or no anchor is returned.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.Generic.Extensions;
using DRARITEC.ElreVex.Models;
using DRARITEC.Unity.Extensions;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
    public class SpawnerController : EntityController<SpawnerModel>, ISpawnerController
    {
        /// <summary>
        /// Objects standing at the anchors' poses, each listed once. They are used to map spawned
        /// entities back to anchors by world pose.
        /// </summary>
        private List<GameObject> _allAnchorGameObjects = new List<GameObject>();

        private List<TransformAnchorComponent> _allAnchors = new List<TransformAnchorComponent>();
        /// <summary>
        /// Starts as a copy of _allAnchors. GetAvaliableAnchors removes taken anchors from it and
        /// returns this same list instance rather than a copy.
        /// </summary>
        private List<TransformAnchorComponent> _avaliableAnchors = new List<TransformAnchorComponent>();

        public override void Awake()
        {
            base.Awake();
            GetAnchorsData();
        }

        #region AnchorMethods
        private void GetAnchorsData()
        {
            // Anchor data comes from the entity definition looked up by id, not from the runtime
            // model.
            EntityDataModel model = EntitySystemTools.GetDataModelById(BaseModel.DataModel.EntityId);
            _allAnchors = model.Components.OfType<TransformAnchorComponent>().ToList();
            _avaliableAnchors = new List<TransformAnchorComponent>(_allAnchors);

            var allChildren = transform.GetChildren().ToList();
            foreach (var anchorComponent in _allAnchors)
            {
                // The match uses Unity's == on Vector3 and Quaternion, which tolerates tiny
                // differences, and takes the first child with that local pose.
                var anchorGameObject = allChildren.FirstOrDefault(x => x.localPosition == anchorComponent.LocalPosition && x.localRotation == anchorComponent.LocalRotation);
                if (anchorGameObject != null)
                {
                    // Two anchors with the same pose share one child, which is listed only once.
                    if (!_allAnchorGameObjects.Contains(anchorGameObject.gameObject))
                    {
                        _allAnchorGameObjects.Add(anchorGameObject.gameObject);
                    }
                }
                else
                {
                    // A missing anchor gets a new unit-scale child at the anchor's local pose.
                    var go = new GameObject();
                    go.transform.SetParent(transform);
                    go.transform.localScale = new Vector3(1, 1, 1);
                    go.transform.localPosition = anchorComponent.LocalPosition;
                    go.transform.localRotation = anchorComponent.LocalRotation;
                    _allAnchorGameObjects.Add(go);
                }
            }
        }
        #endregion

        #region BaseModel
        public override void Init(EntityDataModel dataModel, bool fromEditor = false)
        {
            if (Model == null)
            {
                Model = new SpawnerModel();
            }
            Model.InitModel(dataModel);
            base.Init(dataModel, fromEditor);
        }
        #endregion

        #region SerializableModel
        public override void Init(EntityFullModel serializedModel)
        {
            Model = (SpawnerModel)serializedModel;
            base.Init(serializedModel);
        }
        #endregion

        #region Anchors
        public List<TransformAnchorComponent> GetAvaliableAnchors()
        {
            // Each call rescans all recorded entities and skips those that are no longer on the
            // location. An entity whose world position and rotation match an anchor object removes
            // that anchor from the available list.
            foreach (var itemOnSpawner in Model.EntitiesOnSpawner)
            {
                var itemModelOnSpawner = EntitiesController.GetEntityOnLocation(itemOnSpawner.EntitiyGuid);
                if (itemModelOnSpawner != null)
                {
                    var anchorGo = _allAnchorGameObjects.FirstOrDefault(x => x.transform.position == itemModelOnSpawner.gameObject.transform.position && x.transform.rotation == itemModelOnSpawner.gameObject.transform.rotation);
                    if (anchorGo != null)
                    {
                        var transAnchorComponent = _avaliableAnchors.FirstOrDefault(x => x.LocalPosition == anchorGo.transform.localPosition && x.LocalRotation == anchorGo.transform.localRotation);
                        if (transAnchorComponent != null)
                        {
                            _avaliableAnchors.Remove(transAnchorComponent);
                        }
                    }
                }
            }
            return _avaliableAnchors;
        }
        /// <summary>
        /// Each read runs the full availability scan.
        /// </summary>
        public int AvailableAnchorsCount
        {
            get { return GetAvaliableAnchors().Count; }
        }

        public TransformAnchorComponent FirstAvailableAnchor
        {
            get { return GetAvaliableAnchors().FirstOrDefault(); }
        }
        private TransformAnchorComponent GetRandomAvailableAnchor()
        {
            var list = GetAvaliableAnchors();
            if (list == null)
                return null;
            return list.RandomElement();
        }
        #endregion

        /// <summary>
        /// Returns how many entities were actually spawned; a count of 0 returns 0 at once. For
        /// example, if no anchor is returned after 3 of 5 spawns, the loop stops and 3 is returned.
        /// </summary>
        public int SpawnItems(EntityIDs itemId, int itemCount)
        {
            int result = 0;
            if (itemCount == 0)
            {
                return result;
            }

            while (itemCount != 0)
            {
                var randomAnchor = GetRandomAvailableAnchor();
                if (randomAnchor != null)
                {
                    // The new entity receives this spawner's guid and the chosen anchor. Recording
                    // its model lets the next anchor lookup treat that anchor as taken.
                    var baseController = EntitiesController.SpawnNewEntity(itemId, BaseModel.EntitiyGuid, randomAnchor);
                    Model.EntitiesOnSpawner.Add(baseController.BaseModel);
                    itemCount--;
                    result++;
                }
                else
                {
                    itemCount = 0;
                }
            }
            return result;
        }
    }
}
