// Stands in for UnityEngine.Projector: projects nothing; a component the shadow parts point at.
namespace UnityEngine
{
    public class Projector : Behaviour
    {
        public Material material { get; set; }
    }
}
