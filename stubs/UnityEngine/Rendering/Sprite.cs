// Stands in for UnityEngine.Sprite: a piece of art, referenced by name.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
    }
}
