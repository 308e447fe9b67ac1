/*
 * Records a quest save point. StartExecution sets the quest's stage from the node data and marks
 * it InProgress. Execute then returns if the quest is already paused; otherwise it waits at each
 * end of frame until the location is loaded. It then reports the save state. When SaveHere is true
 * it saves the game and finishes in the save callback OnAsyncOperationComplete; otherwise it
 * finishes at once. The quest state is left InProgress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Nodes;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.Quests.Model;
using NodeEditorFramework;
using UniRx;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.States
{
	public class SaveStateAction : QuestAction<QuestStateData,SaveStateQuestNode>, IStateAction, IAsyncQuestAction
	{
		[Dependency]
		public ISaveSystem GameSaveController { get; set; }

		[Dependency]
		public IStateWrapper StateWrapper { get; set; }
		
		[Dependency] 
		public ILocationLoadedChecker LocationLoadedChecker { get; set; }
		
		public override Node BaseNode { get { return Node; } }

		public override void Init(Node actioNode)
		{
			base.Init(actioNode);
			Node = actioNode as SaveStateQuestNode;

			QuestData = Node.QuestData;
		}

		protected override void Execute()
		{
			base.Execute();
			Debug.Log("[SaveStateAction] Execute quest action" + QuestData);
			// Pause is checked only before the wait; a pause that begins during the wait does not
			// stop the report or the save.
			if(Quest.IsPaused)
			{
				Debug.Log("[SaveStateAction] Quest action is paused" + QuestData);
				return;
			}
			
			var endOfFrame = Observable
				.FromCoroutine(WaitForEntityInitialize)
				.DoOnCompleted(() =>
				{
					Debug.Log("[SaveStateAction] Coroutin complete" + QuestData);
					StateWrapper.ReportSaveQuestState(QuestData.QuestId);
					if (QuestData.SaveHere)
					{
						Debug.Log("[SaveStateAction] Saving" + QuestData);
						// FinishExecution is deferred until the save calls back through
						// OnAsyncOperationComplete.
						GameSaveController.Save(OnAsyncOperationComplete);
					}
					else
					{
						Debug.Log("[SaveStateAction] Skip saving. Finish execution" + QuestData);
						FinishExecution();
					}
				});
			endOfFrame.Subscribe();
		}
		
		private System.Collections.IEnumerator WaitForEntityInitialize()
		{
			while (!LocationLoadedChecker.IsLocationLoaded())
			{
				yield return new WaitForEndOfFrame();
			}
		}

		public override void SetActionConnection(List<BaseQuestAction> actions)
		{
			// Links the action whose node GUID equals the node on the output knob. With no
			// connected node or no matching action, NexAction stays unset.
			Node nextNode = Node.GetConnectedNode(Node.outputKnob);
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

		public override void StartExecution()
		{
			base.StartExecution();

			QuestSystem.SetQuestStage(QuestData.QuestId, QuestData.QuestStage);
			QuestSystem.SetQuestState(QuestData.QuestId, QuestState.InProgress);

			Execute();
		}

		public QuestStages QuestStage { get { return Node.QuestData.QuestStage; } }
		public bool IsSaveActive { get { return true; } }

		public void OnAsyncOperationComplete()
		{
			Debug.Log("[SaveStateAction] Save complete. Finish execution" + QuestData);
			FinishExecution();
		}
	}
}
