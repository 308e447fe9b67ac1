using System;
using UnityEngine;

namespace NodeEditorFramework.Utilities
{
    /// <summary>
    /// The node editor's field controls. Nothing is drawn without the editor: each control shows
    /// its value and returns it unchanged.
    /// </summary>
    public static class RTEditorGUI
    {
        /// <summary>
        /// Layout-only calls draw nothing and take up no space.
        /// </summary>
        public static void Label(GUIContent label, params GUILayoutOption[] options)
        {
        }

        public static void Label(GUIContent label, GUIStyle style, GUILayoutOption[] options)
        {
        }

        public static void Separator()
        {
        }

        public static void Space(float pixels)
        {
        }

        /// <summary>
        /// Callers assign the result back to their field. Since the input is returned, the value
        /// never changes.
        /// </summary>
        public static bool Toggle(bool toggle, string text, params GUILayoutOption[] options)
        {
            return toggle;
        }

        public static bool Toggle(bool toggle, GUIContent label, params GUILayoutOption[] options)
        {
            return toggle;
        }

        public static string TextField(GUIContent label, string text, params GUILayoutOption[] options)
        {
            return text;
        }

        public static string TextArea(string text, params GUILayoutOption[] options)
        {
            return text;
        }

        public static string TextArea(string text, GUIStyle style, GUILayoutOption[] options)
        {
            return text;
        }

        public static int IntField(string label, int value, params GUILayoutOption[] options)
        {
            return value;
        }

        public static int IntField(GUIContent label, int value, params GUILayoutOption[] options)
        {
            return value;
        }

        public static float FloatField(GUIContent label, float value, params GUILayoutOption[] options)
        {
            return value;
        }

        /// <summary>
        /// Returns the same Enum object, so callers casting it back get their own value.
        /// </summary>
        public static Enum EnumPopup(string label, Enum selected, params GUILayoutOption[] options)
        {
            return selected;
        }

        public static Enum EnumPopup(GUIContent label, Enum selected, params GUILayoutOption[] options)
        {
            return selected;
        }
    }
}
