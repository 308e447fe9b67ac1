/*
 * Sends a statistics event synchronously. Execute reports the node's event keys, with its
 * send-once flag, to the statistics controller and finishes in the same call. SetActionConnection
 * links the action on the node's output knob as the next one.
 */
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data.Statistics;
using DRARITEC.NodeQuestSystem.Nodes;
using NodeEditorFramework;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Statistics
{
	public class SendStatisticsAction : QuestAction<SendStatisticsData, SendStatisticsNode>
	{
		[Dependency]
		public IStatisticsController StatisticsController { get; set; }

		public override Node BaseNode { get { return Node; } }

		public override void Init(Node actioNode)
		{
			base.Init(actioNode);
			Node = actioNode as SendStatisticsNode;

			QuestData = Node.QuestData;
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

		protected override void Execute()
		{
			base.Execute();
			// A paused quest returns before reporting, and the action is left unfinished.
			if (Quest.IsPaused) return;
			StatisticsController.ReportEvent(QuestData.EventKeys,QuestData.SendOnce);
			Debug.Log("Send Statistics");
			FinishExecution();
		}
	}
}
