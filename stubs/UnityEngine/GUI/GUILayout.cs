// Stands in for UnityEngine.GUILayout: there is no screen; nothing is drawn and no button is ever clicked.
namespace UnityEngine
{
    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) => new GUILayoutOption("Width", width);

        public static GUILayoutOption Height(float height) => new GUILayoutOption("Height", height);

        public static GUILayoutOption MinWidth(float width) => new GUILayoutOption("MinWidth", width);

        public static GUILayoutOption MinHeight(float height) => new GUILayoutOption("MinHeight", height);

        public static bool Button(string text, params GUILayoutOption[] options) => false;

        public static void Label(string text, params GUILayoutOption[] options)
        {
        }

        public static void Space(float pixels)
        {
        }

        public static void BeginHorizontal(params GUILayoutOption[] options)
        {
        }

        public static void EndHorizontal()
        {
        }

        public static void BeginVertical(params GUILayoutOption[] options)
        {
        }

        public static void BeginVertical(string style, params GUILayoutOption[] options)
        {
        }

        public static void EndVertical()
        {
        }
    }
}
