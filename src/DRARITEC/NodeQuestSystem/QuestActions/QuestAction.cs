/*
 * Gives quest actions a typed node and its typed quest data, both held in public fields.
 */
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Nodes;

namespace DRARITEC.NodeQuestSystem.QuestActions
{
	public abstract class QuestAction<TData,TNode> : BaseQuestAction where TData : QuestData where TNode : QuestNode<TData>
	{
		public TData QuestData;
		public TNode Node;
	}
}
