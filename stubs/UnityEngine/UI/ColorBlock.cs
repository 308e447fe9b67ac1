// Stands in for Unity's ColorBlock: a Selectable's state colors.
namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color disabledColor;
    }
}
