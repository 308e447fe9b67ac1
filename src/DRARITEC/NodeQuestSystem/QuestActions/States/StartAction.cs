/*
 * Begins a quest stage: StartExecution sets the quest's stage from the node data and marks it
 * InProgress before Execute runs. Unless the quest is paused at that moment, Execute waits at each
 * end of frame until the location is loaded. It then reports through ReportSaveQuestState. With
 * SaveHere it saves and finishes in OnAsyncOperationComplete once the save calls back; otherwise
 * it finishes immediately.
 */
using System;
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
	public class StartAction : QuestAction<QuestStateData,StartQuestNode>, IStateAction, IAsyncQuestAction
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
			Node = actioNode as StartQuestNode;

			QuestData = Node.QuestData;
		}

		protected override void Execute()
		{
			base.Execute();
			Debug.Log("[StartAction] Execute quest action" + QuestData);
			// Checked once before waiting. A pause that starts during the wait does not stop the
			// report or the save, and a quest paused here leaves the action unfinished.
			if(Quest.IsPaused)
			{
				Debug.Log("[StartAction] Quest action is paused" + QuestData);
				return;
			}
			
			var endOfFrame = Observable
				.FromCoroutine(WaitForEntityInitialize)
				.DoOnCompleted(() =>
				{
					Debug.Log("[StartAction] Coroutin complete" + QuestData);
					StateWrapper.ReportSaveQuestState(QuestData.QuestId);
					if (QuestData.SaveHere)
					{
						Debug.Log("[StartAction] Saving" + QuestData);
						GameSaveController.Save(OnAsyncOperationComplete);
					}
					else
					{
						Debug.Log("[StartAction] Skip saving. Finish execution" + QuestData);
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
			// Searches actions for the one whose node GUID matches the connected node and stops at
			// the first match. No connection logs a warning and leaves NexAction unset.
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

		/// <summary>
		/// Read through Node.QuestData, the same object Init stored in QuestData.
		/// </summary>
		public QuestStages QuestStage { get { return Node.QuestData.QuestStage; } }
		public bool IsSaveActive { get { return true; } }
		
		public void OnAsyncOperationComplete()
		{
			Debug.Log("[StartAction] Save complete. Finish execution" + QuestData);
			FinishExecution();
		}
	}
}
