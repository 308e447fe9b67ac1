namespace NodeEditorFramework
{
    /// <summary>
    /// A port drawn at a side of its node; drawing is the editor's part and does nothing here.
    /// </summary>
    public class ConnectionKnob : ConnectionPort
    {
        public NodeSide side = NodeSide.Right;
        public float sidePosition;

        public void SetPosition()
        {
        }
    }
}
