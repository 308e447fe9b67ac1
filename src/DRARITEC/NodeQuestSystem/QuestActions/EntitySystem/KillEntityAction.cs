/*
 * Quest action that kills entities on the current location as described by its data, then finishes
 * after a short frame delay. Init takes the typed node and its quest data, and SetActionConnection
 * links the action whose node is connected to the single output knob. When started, Execute does
 * nothing while the quest is paused; otherwise it handles each kill pair and schedules
 * FinishExecution through UniRx.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.NodeQuestSystem.Data.EntitySystem;
using DRARITEC.NodeQuestSystem.Extensions;
using DRARITEC.NodeQuestSystem.Nodes;
using NodeEditorFramework;
using UniRx;
using UnityDI;
using Observable = UniRx.Observable;

namespace DRARITEC.NodeQuestSystem.QuestActions.EntitySystem
{
    public class KillEntityAction : QuestAction<KillEntityQuestData,KillEntityNode>,IAsyncQuestAction
    {
        #region Dependency

        [Dependency]
        public IEntitiesController EntitiesController
        {
            get;
            set;
        }

        #endregion

        public KillEntityAction()
        {
            
        }

        public override Node BaseNode => Node;

        public override void Init(Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as KillEntityNode;
            QuestData = Node.QuestData;
        }

        #region BaseQuestActionSetup

        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            // If no matching action is in the list, NexAction keeps whatever value it already had.
            var connectedNode = Node.GetConnectedNode(Node.OutputKnob);

            if(connectedNode == null) // never connected to anything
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
            // no connection found
        }   

        #endregion
        
        protected override void Execute()
        {
            base.Execute();
            // A paused quest returns before any kill and before the finish timer is scheduled, so
            // this action does not finish on this call.
            if (Quest.IsPaused)
            {
                return;
            }
            UnityEngine.Debug.Log("KillEntityAction");

            foreach (KillEntityPair questDatumKillIdPair in QuestData.KillEntityPairs)
            {
                // A guid takes precedence: when UseGuid is set, IsAll and Amount are ignored.
                // Otherwise IsAll kills every entity with EntityId, and the last branch kills only
                // Amount of them.
                if (questDatumKillIdPair.UseGuid)
                {
                    EntitiesController.KillEntityOnLocation(questDatumKillIdPair.Guid);
                    
                }else if (questDatumKillIdPair.IsAll)
                {
                    EntitiesController.KillEntitiesOnLocation(questDatumKillIdPair.EntityId);
                }else
                {
                    EntitiesController.KillEntitiesOnLocation(questDatumKillIdPair.EntityId,questDatumKillIdPair.Amount);
                }
            }

            WaitAndFinishExecution();
        }
        
        private void WaitAndFinishExecution()
        {
            // FinishExecution runs when a three-frame timer, counted at end of frame, completes,
            // giving the kills those frames to take effect before the quest moves on.
            Observable.TimerFrame(3, FrameCountType.EndOfFrame).DoOnCompleted(OnAsyncOperationComplete).Subscribe();
        }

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
