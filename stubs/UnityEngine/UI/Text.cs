// Stands in for Unity's UI Text: keeps the string it shows.
namespace UnityEngine.UI
{
    public class Text : Graphic
    {
        public string text { get; set; } = string.Empty;
    }
}
