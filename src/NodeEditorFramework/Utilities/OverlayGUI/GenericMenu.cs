using UnityEngine;

namespace NodeEditorFramework.Utilities.OverlayGUI
{
    /// <summary>
    /// The node editor's context menu; it is editor GUI, so without the editor it shows nothing.
    /// </summary>
    public class GenericMenu
    {
        public delegate void MenuFunction2(object userData);

        public GenericMenu(bool editorMenu = false)
        {
        }

        public void AddItem(GUIContent content, bool on, MenuFunction2 func, object userData)
        {
        }

        public void ShowAsContext()
        {
        }
    }
}
