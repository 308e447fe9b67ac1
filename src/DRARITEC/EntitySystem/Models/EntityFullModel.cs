/*
 * A serializable record of one entity instance: its identifiers, state, scene location, local
 * transform and its own copy of an entity data model. InitModel clones the given data model and
 * assigns a fresh GUID. PrepareForSave returns a copy whose data model is cloned again, and whose
 * component list is a new list without the components flagged DontSerialize; the list is rebuilt
 * rather than filtered in place.
 */
using System;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.States;
using DRARITEC.ScenesSystem;
using DRARITEC.Unity;
using UnityEngine;
using System.Collections.Generic;

namespace DRARITEC.EntitySystem.Models {
    [Serializable]
    public class EntityFullModel : ISavePreparation<EntityFullModel>{
        
        [Header("Entity GUIDs"),
         ReadOnly]
        public string EntitiyGuid;
        
        [ReadOnly]
        public string ParentGuid;
        
        [Space(5)]
        [Header("Entity States")]
        public EntitiesStates CurrentState;
        
        public EntityStatus CurrentStatus;
        
        public bool RunStateImmediate;

        [Space(5)]
        [Header("Position info")]
        public SceneId LocationId;
        public Vector3 LocalPosition;
        public Quaternion LocalRotation;
        public Vector3 Scale;
        
        [Space(5)]
        [Header("Data model")]
        public EntityDataModel DataModel;

        public void InitModel(EntityDataModel dataModel) {
            DataModel = dataModel.Clone();
            CreateNewGuid();
        }

        public void CreateNewGuid() {
            EntitiyGuid = Guid.NewGuid().ToString();
        }

        public EntityFullModel PrepareForSave() {
            var clone = Clone();
            clone.DataModel = DataModel.Clone();
            var serializableComponents = new List<BaseComponent>();
            foreach (var comp in clone.DataModel.Components) {
                if (!comp.DontSerialize) {
                    serializableComponents.Add(comp);
                }
            }
            clone.DataModel.Components = serializableComponents;
            return clone;
        }
        
        public EntityFullModel Clone() {
            // MemberwiseClone is shallow, so reference fields such as DataModel still point at
            // this instance's objects. That is why PrepareForSave replaces DataModel on the copy
            // before changing its components.
            return (EntityFullModel)MemberwiseClone();
        }
    }
}
