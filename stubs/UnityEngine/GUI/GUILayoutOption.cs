// Stands in for UnityEngine.GUILayoutOption: a size constraint for GUILayout; kept, not laid out.
namespace UnityEngine
{
    public sealed class GUILayoutOption
    {
        internal GUILayoutOption(string kind, float value)
        {
            Kind = kind;
            Value = value;
        }

        internal string Kind { get; }

        internal float Value { get; }
    }
}
