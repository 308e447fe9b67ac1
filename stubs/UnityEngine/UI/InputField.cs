// Stands in for Unity's InputField: keeps the entered string.
namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public string text { get; set; } = string.Empty;
    }
}
