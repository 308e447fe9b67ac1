/*
 * Starts the current state of chosen entities once the location is loaded, then may wait for them
 * to report that they finished. Execute polls the location at each end of frame, waits one more
 * end-of-frame tick and calls OnAsyncOperationComplete. That method subscribes to the controller's
 * finish event and starts every matched entity. OnEntityStateFinishExecution counts finishes down
 * per pair and ends the action when every waited pair reaches zero. A paused quest stops the chain
 * at each step without finishing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.EntitySystem.States;
using DRARITEC.NodeQuestSystem.Data.EntitySystem;
using DRARITEC.NodeQuestSystem.Extensions;
using DRARITEC.NodeQuestSystem.Nodes;
using NodeEditorFramework;
using UniRx;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.EntitySystem
{
	public class StartEntityStateExecutionAction : QuestAction<StartEntityStateExecutionQuestData, StartEntityStateExecutionNode>, IAsyncQuestAction
	{
		[Dependency]
		public IEntitiesController EntitiesController { get; set; }
		[Dependency]
		public ILocationLoadedChecker LocationLoadedChecker { get; set; }

		public override Node BaseNode { get { return Node; } }

		public override void Init(Node actioNode)
		{
			base.Init(actioNode);
			Node = actioNode as StartEntityStateExecutionNode;
			// Amount counters are decremented during a run, so the action works on the object
			// returned by Clone rather than on Node.QuestData itself.
			var data = (StartEntityStateExecutionQuestData)Node.QuestData.Clone();

			QuestData = data;
		}

		protected override void Execute()
		{
			base.Execute();
			if (Quest.IsPaused) return;

			var endOfFrame = Observable
				.FromCoroutine(WaitForEntityInitilize)
				.DoOnCompleted(() =>
				{
					if (Quest.IsPaused)
					{
						Debug.Log("[StartEntityStateExecutionAction] Quest action is paused" + QuestData);
						return;
					}
					Observable
						.TimerFrame(1, FrameCountType.EndOfFrame)
						.DoOnCompleted(OnAsyncOperationComplete)
						.Subscribe();
				});
			endOfFrame.Subscribe();
		}

		/// <summary>
		/// Checks once per end of frame until the location reports loaded; there is no timeout.
		/// </summary>
		private System.Collections.IEnumerator WaitForEntityInitilize()
		{
			while (!LocationLoadedChecker.IsLocationLoaded())
			{
				yield return new WaitForEndOfFrame();
			}
		}

		private void OnEntityStateFinishExecution(EntityFullModel entityFullModel, EntitiesStates entitiesStates)
		{
			/*If this method was executed - entity FINISHED it's execution, so, we have to decrease amount of "active" entities.
			 * And if all entities are executed - action can return control to quest and finish.*/
			EntityExecutionPair targetPair = null;
			// A pair matches by EntityId when UseGuid is false, or by Guid when it is true; if
			// several pairs match, only the first listed is decremented.
			targetPair = QuestData.EntityExecutionPairs.FirstOrDefault(x => (x.EntityId == entityFullModel.DataModel.EntityId && !x.UseGuid) || (x.UseGuid && x.Guid == entityFullModel.EntitiyGuid));
			if (targetPair != null)
			{
				targetPair.Amount -= 1;
			}

			// Runs on every event, matched or not. Example: with pair A (WaitForEnd, Amount 2) and
			// pair B (no wait), the action finishes on A's second finish whatever B does.
			if (QuestData.EntityExecutionPairs.Where(x => x.WaitForEnd).All(x => x.Amount <= 0))
			{
				EntitiesController.EntityStateFinishExecution -= OnEntityStateFinishExecution;
				FinishExecution();
			}
		}

		public override void SetActionConnection(List<BaseQuestAction> actions)
		{
			Node nextNode = Node.GetConnectedNode(Node.OutputKnob);
			if (nextNode == null)
			{
				Debug.LogWarning("Can't get nex node in " + BaseNode.Title);
				return;
			}

			foreach (BaseQuestAction action in actions)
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
			Execute();
		}

		public void OnAsyncOperationComplete()
		{
			if (Quest.IsPaused) return;

			// Removing before adding keeps a single subscription if this runs again, and
			// subscribing before starting entities catches a finish raised during
			// StartCurrentStateExecution.
			EntitiesController.EntityStateFinishExecution -= OnEntityStateFinishExecution;
			EntitiesController.EntityStateFinishExecution += OnEntityStateFinishExecution;

			foreach (var pair in QuestData.EntityExecutionPairs)
			{
				List<BaseEntityController> entities = new List<BaseEntityController>();
				if (pair.UseGuid)
				{
					// A Guid pair yields one entity, which may be null and is then logged below;
					// an EntityId pair yields every matching entity on the location.
					entities.Add(EntitiesController.GetEntityOnLocation(pair.Guid));
				}
				else
				{
					entities = EntitiesController.GetEntitiesOnLocation(pair.EntityId).ToList();
				}

				foreach (var entity in entities)
				{
					if (entity != null)
					{
						entity.StartCurrentStateExecution();
					}
					else
					{
						Debug.LogError("[StartEntityStateExecutionAction] Entity is null. \n Guid: " + pair.Guid + "\n Name: " + pair.GameObjectName + "\n EntityId: " + pair.EntityId + "\n Comment: " + QuestData.Comment);
					}
				}
			}

			// With no waited pairs, including an empty list, the action finishes at once instead
			// of waiting for events.
			if (QuestData.EntityExecutionPairs.All(x => !x.WaitForEnd))
			{
				EntitiesController.EntityStateFinishExecution -= OnEntityStateFinishExecution;
				FinishExecution();
			}
		}
	}
}
