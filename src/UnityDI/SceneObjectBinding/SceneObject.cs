using UnityEngine;

namespace UnityDI.SceneObjectBinding
{
    /// <summary>
    /// A MonoBehaviour whose [Dependency] properties are injected in its Awake by the current builder.
    /// </summary>
    public class SceneObject : MonoBehaviour
    {
        public virtual void Awake()
        {
            SceneObjectBuilder.Current.BuildUp(this);
        }
    }
}
