/*
 * Shared base for quest actions, holding the lifecycle flags and the link to the next action. Init
 * finds the owning quest by the node's quest id and marks the action executable. StartExecution
 * marks it executing and reports it to the quest system as the quest's current action. Derived
 * Execute methods call the base check first, and FinishExecution clears both flags. NexAction is
 * set by derived classes, in SetActionConnection or, for comparators, when a condition container
 * completes.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DRARITEC.NodeQuestSystem.Nodes;
using NodeEditorFramework;
using UnityDI;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace DRARITEC.NodeQuestSystem.QuestActions
{
    public abstract class BaseQuestAction : IDependent
    {
        protected Quest Quest;

        [Dependency]
        public IQuestSystem QuestSystem { get; set; }

        protected BaseQuestAction NexAction { get; set; }
        public BaseQuestAction NextQuestAction
        {
            get
            {
                return NexAction;
            }
        }
        
        public bool IsPaused { get; private set; }
        
        public bool IsExecutable { get; private set; }
        
        public bool IsCurrentlyExecuting { get; private set; }

        private Stopwatch _watch;

        public abstract Node BaseNode { get; }

        public virtual void Init(Node actioNode)
        {
            // A node that is not a BaseQuestNode leaves Quest null, yet IsExecutable is still set
            // to true.
            var node = actioNode as BaseQuestNode;
            if (node != null)
            {
                // Takes the first quest with a matching id. If none matches, Quest is null, which
                // Execute and StartExecution log.
                Quest = QuestSystem.Quests
                    .FirstOrDefault(x => x.QuestData.QuestId == node.QuestId);
            }
            IsExecutable = true;
        }

        protected virtual void Execute()
        {
            if (Quest == null)
            {
                Debug.LogError("Can't get quest!Node: " + BaseNode.Title + ", GUID: " + BaseNode.NodeGuid);
                return;
            }
            if (Quest.IsPaused)
            {
                return;
            }
        }

        public virtual void StartExecution()
        {
            // A missing quest is only logged here, and SetQuestCurrentAction is still called with
            // a null quest.
            if (Quest == null)
            {
                Debug.LogError("Can't get quest!Node: " + BaseNode.Title + ", GUID: " + BaseNode.NodeGuid);
            }
            IsCurrentlyExecuting = true;
            QuestSystem.SetQuestCurrentAction(Quest, this);
        }

        protected virtual void FinishExecution()
        {
            IsExecutable = false;
            IsCurrentlyExecuting = false;
        }

        public abstract void SetActionConnection(List<BaseQuestAction> actions);

        public virtual void OnInjected()
        {
            
        }

        /// <summary>
        /// Only records the flag; overrides add their own pause handling on top.
        /// </summary>
        public virtual void SetActionPaused(bool isPaused)
        {
            IsPaused = isPaused;
        }
    }
}
