using System.Collections.Generic;
using System.Linq;

namespace NodeEditorFramework
{
    /// <summary>
    /// Calculates the nodes of a canvas in order: a node runs once every node feeding its inputs
    /// has been calculated. A node whose Calculate returns false holds back the nodes after it.
    /// </summary>
    public class CanvasCalculator : NodeCanvasTraversal
    {
        public CanvasCalculator(NodeCanvas canvas)
            : base(canvas)
        {
        }

        public override void TraverseAll()
        {
            var calculated = new HashSet<Node>();
            var pending = nodeCanvas.nodes.Where(node => node != null).ToList();
            bool progress = true;
            while (progress)
            {
                progress = false;
                foreach (Node node in pending.ToList())
                {
                    ConnectionPortManager.UpdatePortLists(node);
                    bool ready = node.connectionPorts
                        .Where(port => port.direction == Direction.In)
                        .SelectMany(port => port.connections)
                        .All(source => source.body == node || calculated.Contains(source.body));
                    if (!ready)
                        continue;
                    pending.Remove(node);
                    if (node.Calculate())
                    {
                        calculated.Add(node);
                        progress = true;
                    }
                }
            }
        }

        /// <summary>
        /// Everything after a change depends on it, so the whole canvas is calculated again.
        /// </summary>
        public override void OnChange(Node node)
        {
            TraverseAll();
        }
    }
}
