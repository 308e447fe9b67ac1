/*
 * Quest action that sets a state on entities, either on live entity controllers on the location or
 * on cached entity models. Execute waits in a coroutine until the location reports as loaded,
 * checks the pause flag again, and then ChangeState handles each id-state pair. Pairs without
 * InSave change only entities present on the location; pairs with InSave change cached models and
 * also the matching live controller when one exists. The action finishes after a five-frame delay,
 * and SetActionConnection links the action whose node is connected to the output knob.
 */
using System.Collections;
using System.Collections.Generic;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.NodeQuestSystem.Data.EntitySystem;
using DRARITEC.NodeQuestSystem.Nodes;
using NodeEditorFramework;
using UniRx;
using UnityDI;
using UnityEngine;
using Observable = UniRx.Observable;
using Unit = UniRx.Unit;

namespace DRARITEC.NodeQuestSystem.QuestActions.EntitySystem
{
    public class SetEntityStateAction : QuestAction<SetEntityStateQuestData,SetEntityStateNode>,IAsyncQuestAction
    {
        #region Dependency

        [Dependency]
        public IEntitiesController EntitiesController
        {
            get;
            set;
        }

        [Dependency]
        public ILocationLoadedChecker LocationLoadedChecker
        {
            get;
            set;
        }

        
        #endregion
        
        public SetEntityStateAction()
        {
            
        }

        public override Node BaseNode => Node;

        public override void Init(Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as SetEntityStateNode;
            QuestData = Node.QuestData;
        }
        
        protected override void Execute()
        {
            base.Execute();
            if (Quest.IsPaused)
            {
                return;
            }
            UnityEngine.Debug.Log("SetEntityStateAction");
            // The state change is deferred until the location is loaded, because the entity
            // lookups below depend on the location's entities.
            Observable.FromCoroutine(WaitForEntityInitilize).DoOnCompleted((() =>
            {
                // The quest may have been paused during the wait; in that case nothing changes and
                // FinishExecution is never scheduled.
                if (Quest.IsPaused)
                {
                    UnityEngine.Debug.Log("[SetEntityStateAction] Quest action is paused" + QuestData);
                    return;
                }
                ChangeState();
            })).Subscribe();
        }

        private IEnumerator WaitForEntityInitilize()
        {
            // Polls once per frame at end of frame; if the location never reports as loaded, the
            // wait never completes.
            while (!LocationLoadedChecker.IsLocationLoaded())
            {
                yield return new WaitForEndOfFrame();
            }
        }

        private void ChangeState()
        {
            foreach (var entityIdStatePair in QuestData.EntityIdStatePairs)
            {
                // Pairs without InSave act only on entity controllers that exist on the location
                // right now.
                if (!entityIdStatePair.InSave)
                {

                    var entities = new List<BaseEntityController>();
                    if (entityIdStatePair.UseGuid)
                    {
                        var ctrl = EntitiesController.GetEntityOnLocation(entityIdStatePair.Guid);
                        // A missing guid entity logs an error and skips only this pair; the loop
                        // goes on with the rest.
                        if (ctrl == null)
                        {
                            UnityEngine.Debug.LogError("[SetEntityStateAction] Entity is null. \n " +
                                                       "Guid: " + entityIdStatePair.Guid + "\n " +
                                                       "Name: " + entityIdStatePair.GameObjectName + "\n " +
                                                       "EntityId: " + entityIdStatePair.EntityId + "\n " +
                                                       "Comment: " + QuestData.Comment);
                            continue;
                        }
                        
                        entities.Add(ctrl);
                    }
                    else
                    {
                        // Without a guid, every entity with EntityId on the location is targeted;
                        // any null entries in the returned list are logged below.
                        entities = EntitiesController.GetEntitiesOnLocation(entityIdStatePair.EntityId);
                    }

                    foreach (var entitiesController in entities)
                    {
                        if (entitiesController != null)
                        {
                            entitiesController.SetStateScript(entityIdStatePair.EntitiesState,
                                entityIdStatePair.IsImmediate);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[SetEntityStateAction]: Entity is null! Проверьте галочку In Save и " +
                                                       "какой квест сейчас выполняется. Комментарий " + QuestData.Comment);
                        }
                    }
                }
                else
                {
                    // Pairs with InSave work on cached models, so entities that are not on the
                    // current location are changed as well.
                    var models = new List<EntityFullModel>();
                    if (entityIdStatePair.UseGuid)
                    {
                        // A guid lookup that returns null adds a null to the list, which the loop
                        // below logs and skips.
                        models.Add(EntitiesController.GetEntityFromCache(entityIdStatePair.Guid));
                    }
                    else
                    {
                        models.AddRange(EntitiesController.GetEntitiesFromCache(entityIdStatePair.EntityId));
                    }

                    foreach (var entity in models)
                    {
                        if (entity == null)
                        {
                            UnityEngine.Debug.LogError("model is null");
                            continue;
                        }
                        // The model is updated before the live controller, so the new state is
                        // kept even when the entity is not on this location.
                        entity.CurrentState = entityIdStatePair.EntitiesState;
                        entity.RunStateImmediate = entityIdStatePair.IsImmediate;
                        // When no live controller is found, only a warning is logged and the
                        // cached change stays.
                        var entityController = EntitiesController.GetEntityOnLocation(entity.EntitiyGuid);
                        if (entityController != null)
                        {
                            entityController.SetStateScript(entityIdStatePair.EntitiesState, 
                                entityIdStatePair.IsImmediate);
                        }
                        else
                        {
                            UnityEngine.Debug.LogWarning("[SetEntityStateAction] Сущность на текущей локации отсутсвует!" +
                                                         "Изменения произойдут только в сейве. \n " +
                                                         "Guid: " + entityIdStatePair.Guid + "\n " +
                                                         "Name: " + entityIdStatePair.GameObjectName + "\n " +
                                                         "EntityId: " + entityIdStatePair.EntityId + "\n " +
                                                         "Comment: " + QuestData.Comment);
                        }
                    }
                }
            }

            WaitAndFinishExecution();
        }
        
        private void WaitAndFinishExecution()
        {
            // Waits five end-of-frame frames before finishing, two more than the kill and spawn
            // actions.
            Observable.TimerFrame(5, FrameCountType.EndOfFrame).DoOnCompleted(OnAsyncOperationComplete).Subscribe();
        }

        #region BaseQuestActionSetup

        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            var connectedNode = Node.GetConnectedNode(Node.OutputKnob);  

            // With an unconnected output, NexAction is left unset and only a warning is logged.
            if(connectedNode == null) 
            {
                UnityEngine.Debug.LogWarning("Can't get nex node in "+BaseNode.Title);
                return;
            }
            foreach (var baseQuestAction in actions)
            {
                if (baseQuestAction.BaseNode.NodeGuid == connectedNode.NodeGuid)
                {
                    NexAction = baseQuestAction;
                    return;
                }
            }
        }   

        #endregion

        #region BaseQuestActionExecution

        public override void StartExecution()
        {
            base.StartExecution();
            Execute();
        }

        #endregion

        #region Implementation of IAsyncQuestAction

        public void OnAsyncOperationComplete()
        {
            FinishExecution();
        }

        #endregion
    }
}
