using System;

namespace NodeEditorFramework
{
    /// <summary>
    /// Registers a node type under a context menu path, optionally only for some canvas types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NodeAttribute : Attribute
    {
        public bool hide;
        public string contextText;
        public Type[] limitToCanvasTypes;

        public NodeAttribute(bool hideNode, string replacedContextText, params Type[] limitToCanvasTypes)
        {
            hide = hideNode;
            contextText = replacedContextText;
            this.limitToCanvasTypes = limitToCanvasTypes;
        }
    }
}
