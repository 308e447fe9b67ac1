/*
 * Serializable description of one entity: IDs, type, comment, icon and prefab references, bundle
 * and prefab names, plus component and state lists. JSON output skips the Unity object references
 * and both lists, keeping only IDs, flags, type, comment and names.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using DRARITEC.EntitySystem.Components;
using DRARITEC.BuildUtils.Attributes;
using DRARITEC.Unity;

namespace DRARITEC.EntitySystem
{
    [Serializable]
    public class EntityDataModel
    {
        [ReadOnly] public EntityIDs EntityId;
        [HideInInspector] public string EntityIDsStr;

        [HideInInspector] public bool ComponentsRolled;
        [HideInInspector] public bool StatesRolled;

        [ReadOnly] public EntityType EntityType;

        [ReadOnly] public string Comment;

        [JsonIgnore] [ReadOnly] public Sprite Icon;
        [JsonIgnore] [ReadOnly] [EraseOnBuild] public GameObject Prefab;

        [ReadOnly] public string BundleName;
        [ReadOnly] public string PrefabName;

        [JsonIgnore] [ReadOnly] public List<BaseComponent> Components;
        [JsonIgnore] [ReadOnly] public List<EntityStatePair> States;

        public EntityDataModel(EntityType type, int entityCount)
        {
            EntityType = type;
            // Placeholder ID built from the type name and count, e.g. a type printing as T with
            // count 3 gives "NewEntityT3".
            EntityIDsStr = "NewEntity" + type + entityCount;
            Comment = "New Entity";
            Components = new List<BaseComponent>();
            States = new List<EntityStatePair>();

            StatesRolled = false;
            ComponentsRolled = false;
        }

        public EntityDataModel Clone() 
        {
            // MemberwiseClone is shallow, so Icon, Prefab and the States list stay shared with the
            // original.
            EntityDataModel temp = (EntityDataModel)MemberwiseClone();

            List<BaseComponent> comps = new List<BaseComponent>();
            foreach (var comp in Components)
            {
                // Each component is cloned through its own Clone, so the copy's component list is
                // independent; a null Components list would throw here.
                comps.Add(comp.Clone());
            }

            temp.Components = comps;

            return temp;
        }
    }
}
