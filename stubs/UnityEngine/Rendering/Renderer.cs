// Stands in for UnityEngine.Renderer: draws nothing; keeps enabled and its materials.
// Reading material gives this renderer its own copy of the shared one, as the engine does.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private bool _ownsMaterial;

        public bool enabled { get; set; } = true;

        public Material sharedMaterial { get; set; }

        public Material material
        {
            get
            {
                if (!_ownsMaterial && sharedMaterial != null)
                {
                    sharedMaterial = new Material(sharedMaterial);
                    _ownsMaterial = true;
                }
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                _ownsMaterial = true;
            }
        }
    }
}
