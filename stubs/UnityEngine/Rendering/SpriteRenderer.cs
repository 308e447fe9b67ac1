// Stands in for UnityEngine.SpriteRenderer: keeps its sprite and color.
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }

        public Color color { get; set; } = Color.white;
    }
}
