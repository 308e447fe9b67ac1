/*
 * Scene component that gets a mesh shadow receiver when enabled and destroys it when disabled or
 * destroyed. OnEnable registers with the injected ShadowsController, which instantiates a receiver
 * bound to this projector and hands it back through SetShadowReceiver. OnEnable then points the
 * draw target at the object tagged DirLight. Awake caches the required Projector and
 * DrawTargetObject, and Unity runs Awake before OnEnable, so DrawTargetObject is set by the time
 * it is used.
 */
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.ElreVex.FastShadowReceiver
{
    [RequireComponent(typeof(Projector), typeof(DynamicShadowProjector.ShadowTextureRenderer), typeof(DynamicShadowProjector.DrawTargetObject))]
    public class ShadowClientController : SceneObject
    {
        private const string DirLight = "DirLight";

        [SerializeField] private LayerMask _layer;

        public LayerMask Layer => _layer;
        public Projector Projector { get; private set; }
        public DynamicShadowProjector.DrawTargetObject DrawTargetObject { get; private set; }
        public global::FastShadowReceiver.MeshShadowReceiver MeshShadowReceiver { get; private set; }

        /// <summary>
        /// Set by the dependency injector. If it is still null in OnEnable, a warning is logged and
        /// both registration and the light lookup are skipped.
        /// </summary>
        [Dependency]
        public ShadowsController ShadowsController { get; set; }


        public override void Awake()
        {
            base.Awake();

            Projector = GetComponent<Projector>();
            DrawTargetObject = GetComponent<DynamicShadowProjector.DrawTargetObject>();
        }

        private void OnDisable()
        {
            if (MeshShadowReceiver != null)
                Destroy(MeshShadowReceiver.gameObject);
        }

        private void OnEnable()
        {
            if (ShadowsController == null)
            {
                Debug.LogWarning($"[{nameof(ShadowClientController)}]: Can't get {nameof(ShadowsController)}");
                return;
            }

            // Each enable registers again and receives a new receiver, because the previous one
            // was destroyed in OnDisable.
            ShadowsController.Registrate(this);

            // The tag lookup runs on every enable. If no object carries the tag, an error is
            // logged and targetDirection keeps its previous value.
            var dirLight = GameObject.FindGameObjectWithTag(DirLight);

            if (dirLight != null)
                DrawTargetObject.targetDirection = dirLight.transform;
            else
                Debug.LogError($"[{nameof(ShadowClientController)}]: Can't get {DirLight}");
        }

        public void SetShadowReceiver(global::FastShadowReceiver.MeshShadowReceiver shadowReceiver) => MeshShadowReceiver = shadowReceiver;

        private void OnDestroy()
        {
            if (MeshShadowReceiver != null)
                Destroy(MeshShadowReceiver.gameObject);
        }
    }
}
