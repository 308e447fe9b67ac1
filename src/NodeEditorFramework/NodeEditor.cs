namespace NodeEditorFramework
{
    /// <summary>
    /// The editor's shared state: the canvas being edited. There is no editor window to repaint.
    /// </summary>
    public static class NodeEditor
    {
        public static NodeCanvas curNodeCanvas;

        public static void RepaintClients()
        {
        }
    }
}
