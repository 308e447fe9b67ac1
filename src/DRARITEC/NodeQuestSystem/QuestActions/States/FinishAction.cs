/*
 * Ends a quest. StartExecution sets the quest's stage from the node data and marks it InProgress,
 * then Execute waits at each end of frame until the location is loaded. After the wait, unless the
 * quest is paused, the quest is marked Finished and the finish is reported. With SaveHere the game
 * is saved and OnAsyncOperationComplete finishes later; otherwise the action finishes at once.
 * Both paths call FinishExecution and then QuestSystem.FinishQuest, in that order.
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
	public class FinishAction : QuestAction<QuestStateData,FinishQuestNode>, IStateAction, IAsyncQuestAction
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
			Node = actioNode as FinishQuestNode;

			QuestData = Node.QuestData;
		}

		protected override void Execute()
		{
			base.Execute();
			Debug.Log("[FinishAction] Execute quest action" + QuestData);
			
			var endOfFrame = Observable
				.FromCoroutine(WaitForEntityInitialize)
				.DoOnCompleted(() =>
				{
					// Pause is checked only after the wait; a paused quest keeps its InProgress
					// state and this action does not finish here.
					if (Quest.IsPaused)
					{
						Debug.Log("[FinishAction] Quest action is paused" + QuestData);
						return;
					}
					
					Debug.Log("[FinishAction] Coroutin complete" + QuestData);
					QuestSystem.SetQuestState(QuestData.QuestId, QuestState.Finished);
					StateWrapper.ReportFinishQuestState(QuestData.QuestId);
					if (QuestData.SaveHere)
					{
						Debug.Log("[FinishAction] Saving" + QuestData);
						GameSaveController.Save(OnAsyncOperationComplete);
					}
					else
					{
						Debug.Log("[FinishAction] Skip saving. Finish execution" + QuestData);
						FinishExecution();
						QuestSystem.FinishQuest(QuestData.QuestId);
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
		
		/// <summary>
		/// Left empty, so no next action is linked and the chain ends with this action.
		/// </summary>
		public override void SetActionConnection(List<BaseQuestAction> actions)
		{
		}

		public override void StartExecution()
		{
			base.StartExecution();

			QuestSystem.SetQuestStage(QuestData.QuestId, QuestData.QuestStage);
			QuestSystem.SetQuestState(QuestData.QuestId, QuestState.InProgress);

			Execute();
		}
		
		/// <summary>
		/// Reads the node's data, which Init stored as QuestData itself, so both give the same
		/// stage.
		/// </summary>
		public QuestStages QuestStage { get { return Node.QuestData.QuestStage; } }
		public bool IsSaveActive { get { return true; } }

		public void OnAsyncOperationComplete()
		{
			Debug.Log("[FinishAction] Save complete. Finish execution" + QuestData);
			FinishExecution();
			QuestSystem.FinishQuest(QuestData.QuestId);
		}
	}
}
