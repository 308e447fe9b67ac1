// Stands in for UnityEngine.Texture: an image of a size.
namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }

        public virtual int height { get; set; }
    }
}
