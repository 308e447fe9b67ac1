/*
 * Creates one mesh shadow receiver for each client that registers. Each receiver is a copy of the
 * serialized prefab, parented under the receivers transform, bound to the client's projector and
 * placed on the client's layer.
 */
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.ElreVex.FastShadowReceiver
{
    public class ShadowsController : SceneObject
    {
        [SerializeField] private global::FastShadowReceiver.MeshShadowReceiver _shadowReciever;
        [SerializeField] private Transform _receiversTransform;

        public void Registrate(ShadowClientController client)
        {
            var meshShadow = Instantiate(_shadowReciever);

            meshShadow.transform.SetParent(_receiversTransform);
            // Scale is reset after reparenting so the copy sits at unit scale under the receivers
            // transform.
            meshShadow.transform.localScale = Vector3.one;
            meshShadow.unityProjector = client.Projector;
            meshShadow.gameObject.SetActive(true);
            // Converts a layer mask to a layer index by taking log2. A mask with a single bit set
            // maps to that bit, e.g. 256 gives Log 8 and therefore layer 8.
            meshShadow.gameObject.layer = Mathf.RoundToInt(Mathf.Log(client.Layer.value, 2));
            client.SetShadowReceiver(meshShadow);
        }
    }
}
