/*
 * Turns touch events into a ground target for player movement. Awake subscribes to touch down,
 * touch up and UI touch up, and OnDestroy unsubscribes. A touch down raycasts from the main camera
 * against _inputMask, accepts a hit on the Ground or Touch layer, and snaps the hit point to the
 * navigation mesh to set WorldPosition. IsActiveInput is true only while both the touch flag and
 * the raycast flag are set, and touch or UI release clears them.
 */
using HedgehogTeam.EasyTouch;
using DRARITEC.NodeQuestSystem;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.AI;

namespace DRARITEC.ElreVex.Core.Input
{
    public class PlayerMovementInput : SceneObject
    {
        /// <summary>
        /// Layers the touch raycast can hit; a hit still needs an accepted layer unless a touch is
        /// already active.
        /// </summary>
        [SerializeField]
        private LayerMask _inputMask;

        private bool _isTouch;
        private bool _isRaycastHit;

        [Dependency]
        public ILocationLoadedChecker LocationLoadedChecker { get; set; }

        /// <summary>
        /// When false, touch down clears both flags instead of picking a target.
        /// </summary>
        public bool TouchEnabled { get; private set; }
        public const string GroundLayerName = "Ground";
        public const string TouchLayerName = "Touch";
        public const string WaterLayerName = "Water";
        public const string PropLayerName = "Prop";

        /// <summary>
        /// Disabling clears both flags so IsActiveInput turns false at once; enabling restores
        /// nothing until the next touch down.
        /// </summary>
        public void SetEnabled(bool isEnable)
        {
            TouchEnabled = isEnable;
            if (!isEnable)
            {
                _isTouch = false;
                _isRaycastHit = false;
            }
        }
        /// <summary>
        /// Keeps the last snapped point after a touch ends; only IsActiveInput says whether it is
        /// current.
        /// </summary>
        public Vector3 WorldPosition { get; private set; }

        public bool IsActiveInput => _isTouch && _isRaycastHit;

        public override void Awake()
        {
            base.Awake();
            Subscribe();
            TouchEnabled = true;
        }

        private void OnDestroy()
        {
            TouchEnabled = false;
            Unsubscribe();
        }

        public void Subscribe()
        {
            EasyTouch.On_TouchDown += OnTouchDown;
            EasyTouch.On_TouchUp += OnTouchUp;
            EasyTouch.On_UIElementTouchUp += OnUiElementTouchUp;
        }

        public void Unsubscribe()
        {
            EasyTouch.On_TouchDown -= OnTouchDown;
            EasyTouch.On_TouchUp -= OnTouchUp;
            EasyTouch.On_UIElementTouchUp -= OnUiElementTouchUp;
        }

        /// <summary>
        /// Search radius for snapping a hit point onto the navigation mesh.
        /// </summary>
        private const float NavMeshMaxDustance = 5f;

        private void OnTouchDown(Gesture gesture)
        {
            // Before a location has loaded, the event is ignored and both flags keep their
            // previous values.
            if (LocationLoadedChecker.IsLocationLoaded() == false)
            {
                return;
            }
            if (gesture.isOverGui == true)
            {
                _isTouch = false;
                _isRaycastHit = false;
                return;
            }
            if (TouchEnabled == false)
            {
                _isTouch = false;
                _isRaycastHit = false;
                return;
            }

            var ray = Camera.main.ScreenPointToRay(gesture.position);
            _isRaycastHit = Physics.Raycast(ray, out var hit, Mathf.Infinity, _inputMask);
            // When _isTouch is already set from an earlier touch down, any layer in the mask is
            // accepted. This lets a held touch drag across Prop or Water colliders and keep
            // updating the target.
            if (hit.transform != null && (CheckLayer(hit.transform.gameObject.layer) || _isTouch))
            {
                if (_isRaycastHit)
                {
                    NavMeshHit navMeshHit;
                    // A hit 3 units from the mesh snaps to the nearest mesh point; one more than 5
                    // units away finds nothing and cancels the touch.
                    if (NavMesh.SamplePosition(hit.point, out navMeshHit, NavMeshMaxDustance, NavMesh.AllAreas))
                    {
                        _isTouch = true;
                        WorldPosition = navMeshHit.position;
                    }
                    else
                    {
                        _isTouch = false;
                    }
                }
                else
                {
                    _isTouch = false;
                }
            }
            else
            {
                _isTouch = false;
            }
        }

        private bool CheckLayer(int layer)
        {
            // NameToLayer returns -1 for a layer name that does not exist, and no real layer
            // matches -1.
            return layer == LayerMask.NameToLayer(GroundLayerName) ||
                layer == LayerMask.NameToLayer(TouchLayerName);
        }

        /// <summary>
        /// Only the touch flag is cleared here, which is enough for IsActiveInput to turn false.
        /// </summary>
        private void OnTouchUp(Gesture gesture)
        {
            _isTouch = false;
        }

        private void OnUiElementTouchUp(Gesture gesture)
        {
            _isRaycastHit = false;
            _isTouch = false;
        }
    }
}
