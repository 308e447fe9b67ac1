using System;

namespace NodeEditorFramework
{
    [AttributeUsage(AttributeTargets.Class)]
    public class NodeCanvasTypeAttribute : Attribute
    {
        public string Name;

        public NodeCanvasTypeAttribute(string displayName)
        {
            // Keeps the display name as given. Nothing here checks it for null.
            Name = displayName;
        }
    }
}
