/*
 * Traversal for quest canvases whose full traversal and per-node change hook both do nothing.
 */
using NodeEditorFramework;

namespace DRARITEC.NodeQuestSystem.Canvas
{
    public class QuestCanvasCalculator : NodeCanvasTraversal
    {
        public QuestCanvasCalculator(NodeCanvas canvas)
            : base(canvas)
        {
        }

        public override void TraverseAll()
        {
        }

        public override void OnChange(Node node)
        {
        }
    }
}
