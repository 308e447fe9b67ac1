using System.Collections.Generic;
using UnityEngine;

namespace NodeEditorFramework
{
    /// <summary>
    /// A graph of nodes. Traversal is not saved; a canvas builds it in OnCreate or ValidateSelf.
    /// </summary>
    public abstract class NodeCanvas : ScriptableObject
    {
        public List<Node> nodes = new List<Node>();

        [System.NonSerialized]
        public NodeCanvasTraversal Traversal;

        public virtual string canvasName => "DEFAULT";

        public static T CreateCanvas<T>() where T : NodeCanvas
        {
            T canvas = CreateInstance<T>();
            canvas.OnCreate();
            canvas.Validate();
            return canvas;
        }

        protected virtual void OnCreate()
        {
        }

        protected virtual void ValidateSelf()
        {
        }

        /// <summary>
        /// Drops missing nodes, ties each node and its ports to this canvas and lets the canvas type
        /// repair itself.
        /// </summary>
        public void Validate()
        {
            nodes.RemoveAll(node => node == null);
            foreach (Node node in nodes)
            {
                node.canvas = this;
                ConnectionPortManager.UpdatePortLists(node);
            }
            ValidateSelf();
        }

        public void OnNodeChange(Node node)
        {
            if (Traversal != null)
                Traversal.OnChange(node);
        }
    }
}
