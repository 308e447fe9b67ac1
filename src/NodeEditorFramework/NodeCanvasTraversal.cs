namespace NodeEditorFramework
{
    /// <summary>
    /// Walks a canvas: all of it, or onward from a node that changed.
    /// </summary>
    public abstract class NodeCanvasTraversal
    {
        public NodeCanvas nodeCanvas;

        protected NodeCanvasTraversal(NodeCanvas canvas)
        {
            nodeCanvas = canvas;
        }

        public abstract void TraverseAll();

        public virtual void OnChange(Node node)
        {
        }
    }
}
