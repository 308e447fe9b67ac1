using System;

namespace NodeEditorFramework
{
    public static class NodeEditorCallbacks
    {
        public static event Action<NodeCanvas> OnSaveCanvas;
        public static event Action<NodeCanvas> OnLoadCanvas;

        public static void IssueOnSaveCanvas(NodeCanvas canvas)
        {
            // The event is null when no handler is attached. A handler that throws stops the later
            // ones and passes the exception to the caller.
            if (OnSaveCanvas != null)
                OnSaveCanvas(canvas);
        }

        public static void IssueOnLoadCanvas(NodeCanvas canvas)
        {
            if (OnLoadCanvas != null)
                OnLoadCanvas(canvas);
        }
    }
}
