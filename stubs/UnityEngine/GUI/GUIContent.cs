// Stands in for UnityEngine.GUIContent: the text of an immediate-mode GUI element.
namespace UnityEngine
{
    public class GUIContent
    {
        public static readonly GUIContent none = new GUIContent("");

        public GUIContent(string text)
            : this(text, null)
        {
        }

        public GUIContent(string text, string tooltip)
        {
            this.text = text;
        }

        public string text { get; set; }
    }
}
