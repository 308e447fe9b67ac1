/*
 * Applies window actions through the UI controller and finishes in the same call. When
 * IsAllWindows is set, Execute applies one action to all windows; otherwise it applies each
 * window-id/action pair in list order. SetActionConnection links the action on the output knob as
 * the next one.
 */
using System;
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data.UI;
using DRARITEC.NodeQuestSystem.Nodes.UI;
using DRARITEC.UI;
using NodeEditorFramework;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.UI
{
	public class WindowActQuestAction : QuestAction<WindowActionsData, WindowActionsNode>
	{
		[Dependency]
		public BaseUIController UiController { get; set; }
		
		public override Node BaseNode { get { return Node; } }

		public override void Init(Node actioNode)
		{
			base.Init(actioNode);
			Node = actioNode as WindowActionsNode;

			QuestData = Node.QuestData;
		}

		protected override void Execute()
		{
			base.Execute();
			// When paused, no window action runs and the action does not finish.
			if (Quest.IsPaused) return;
			Debug.Log("Window Acts Action");
			
			if(QuestData.IsAllWindows)
				UiController.DoAllWindowsAction(QuestData.AllWindowsAction);
			else
			{
				// An empty pair list applies nothing, but the action still finishes.
				foreach (WindowIdActionPair windowAction in QuestData.WindowIdActionPairs)
				{
					UiController.DoWindowAction(windowAction.WindowAction, windowAction.WindowId);
				}
			}
			
			FinishExecution();
		}

		public override void SetActionConnection(List<BaseQuestAction> actions)
		{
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

			Execute();
		}
	}
}
