// Stands in for Fast Shadow Receiver's MeshShadowReceiver: the mesh that receives a projector's shadow (nothing
// is drawn here; it keeps its projector).
using UnityEngine;

namespace FastShadowReceiver
{
    public class MeshShadowReceiver : MonoBehaviour
    {
        public Projector unityProjector;
    }
}
