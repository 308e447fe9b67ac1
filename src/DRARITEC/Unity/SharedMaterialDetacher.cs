/*
 * Gives this object's renderer its own copy of its material on Awake, so changes made through it
 * stay off other renderers that share the original, and destroys that copy in OnDestroy. Objects
 * without a Renderer are left alone.
 */
using UnityEngine;

namespace DRARITEC.Unity
{
    /// <summary>
    /// attaches material copy to renderer
    /// </summary>
    internal class SharedMaterialDetacher : MonoBehaviour
    {
        [HideInInspector][SerializeField] private Material _materialCopy;

        public void Awake()
        {
            Renderer renderer = null;
            renderer = GetComponent<Renderer>();
            
            if (renderer == null)
            {
                return;
            }

            _materialCopy = new Material(renderer.material);
            renderer.material = _materialCopy;
        }

        public void OnDestroy()
        {
            if (_materialCopy != null)
            {
                DestroyImmediate(_materialCopy);
            }
        }
    }
}
