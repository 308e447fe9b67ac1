/*
 * Action that asks the injected IChangePlaylist service to switch the playlist for a scene, then
 * finishes at once within the same call. Linking to the next action matches the node connected to
 * the output knob by NodeGuid.
 */
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.Nodes.Actions;
using NodeEditorFramework;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Actions
{
    public class ChangePlaylistQuestAction : QuestAction<ChangePlaylistQuestData, ChangePlaylistQuestNode>
    {
        /// <summary>
        /// Filled by the UnityDI container. Execute calls it without a null check, so it must be
        /// injected before execution.
        /// </summary>
        [Dependency]
        public IChangePlaylist ChangePlaylist { get; set; }
        
        public override NodeEditorFramework.Node BaseNode => Node;

        public override void Init(NodeEditorFramework.Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as ChangePlaylistQuestNode;
            QuestData = Node.QuestData;
        }

        public override void StartExecution()
        {
            base.StartExecution();
            Execute();
        }

        protected override void Execute()
        {
            base.Execute();
            
            // Paused quests stop here without finishing.
            if (Quest.IsPaused)
                return;
            
            Debug.Log("ChangePlaylistQuestAction");

            // The scene ID and playlist name come from the node data.
            ChangePlaylist.ChangePlaylist(QuestData.SceneId, QuestData.PlaylistName, true);

            FinishExecution();
        }

        /// <summary>
        /// Sets NexAction to the action for the connected node; a missing connection only logs a
        /// warning.
        /// </summary>
        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            Node nextNode = Node.GetConnectedNode(Node.OutputKnob);

            if (nextNode == null)
            {
                Debug.LogWarning("Can't get nex node in " + BaseNode.Title);
                return;
            }

            foreach (var action in actions)
            {
                if (action.BaseNode.NodeGuid == nextNode.NodeGuid)
                {
                    NexAction = action;
                    return;
                }
            }
        }
    }
}
