/*
 * Pans and zooms a hub camera by moving the Transform that the Cinemachine brain's active virtual
 * camera follows, driven by EasyTouch single-finger and pinch events. Zoom levels are configured
 * depth bands, each with its own clamp rectangle, pan speed and tween time; Start sorts them by Z
 * and finds the current and default bands. Pans tween toward an accumulated target position, while
 * zooms and returns to the default position run as tweens that block input until they finish. Once
 * the camera has sat untouched away from its default position for a timeout, Update sends it back.
 */
using System;
using System.Linq;
using Cinemachine;
using DG.Tweening;
using DRARITEC.ElreVex.UI;
using HedgehogTeam.EasyTouch;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using Gesture = HedgehogTeam.EasyTouch.Gesture;

namespace DRARITEC.ElreVex.CameraTools {
    /// <summary>
    /// One zoom band: Z is the exact depth the followed object sits at on this level, and X1 to Y2
    /// bound the pan area in either order.
    /// </summary>
    [Serializable]
    public class HubCameraZoomLevel {
        public float MoveTweenTime;
        public float MoveMultiply;
        [Header("Ограничение по координатам")]
        public float X1;
        public float X2;
        public float Y1;
        public float Y2;
        public float Z;

        /// <summary>
        /// Clamps x and y into the rectangle whatever order the bounds were entered in and replaces
        /// z with the level's Z; for example X1 = 5, X2 = -5 turns x = 8 into 5.
        /// </summary>
        public Vector3 ClampPoint(Vector3 point) {
            Vector3 result = new Vector3 {
                x = Mathf.Clamp(point.x, Mathf.Min(X1, X2), Mathf.Max(X1, X2)),
                y = Mathf.Clamp(point.y, Mathf.Min(Y1, Y2), Mathf.Max(Y1, Y2)),
                z = Z
            };

            return result;
        }
    }
    
    public class HubCameraController : SceneObject {
        [SerializeField] private float _returnToDefaultPositionTimeoutSeconds = 3f;
        [SerializeField] private float _returnToDefaultPositionTweenSpeed = 10f;
        [SerializeField] private Ease _returnToDefaultPositionEase = Ease.Linear;

        [SerializeField] private Vector3 _defaultPosition;

        [SerializeField] private float _minimalStartMoveDelta;
        [SerializeField] private float _minimalZoomDelta;
        [SerializeField] private float _zoomTweenSeconds = 0.5f;
        [SerializeField] private bool _invertZoom;
        [SerializeField] private bool _invertXMove;
        [SerializeField] private bool _invertYMove;
        [SerializeField] private Ease _moveEase = Ease.Linear;
        [SerializeField] private HubCameraZoomLevel[] _cameraZoomLevels;

        /// <summary>
        /// Taken in Start from the active virtual camera's Follow target; every pan, zoom and reset
        /// moves this Transform.
        /// </summary>
        private Transform _followObject;
        private bool _defaultEasyTouchUiSettings;

        private float _idleTimeSeconds;
        /// <summary>
        /// Current pan tween, killed and replaced by each new pan and killed by a zoom.
        /// </summary>
        private DG.Tweening.Tweener _dragTweener;
        /// <summary>
        /// Zoom or return-to-default tween; while it plays CanMove is false and all touch input is
        /// ignored.
        /// </summary>
        private DG.Tweening.Tweener _unstopableTween;
        /// <summary>
        /// Accumulated pan target in local space, resynced to the real local position after every
        /// zoom or reset.
        /// </summary>
        private Vector3 _targetLocalPos;

        /// <summary>
        /// Indices into _sortedZoomLevels; they stay -1 when no level's Z matches.
        /// </summary>
        private int _currentZoomLevelIndex = -1;
        private int _defaultZoomLevelIndex = -1;
        private HubCameraZoomLevel[] _sortedZoomLevels;


        [Dependency]
        public UiController UiController { get; set; }

        /// <summary>
        /// One open window counts as the idle state, so any other count, zero included, blocks
        /// touch input.
        /// </summary>
        public bool IsAnyWindowOpened => UiController.OpenedWindowsCnt != 1;

        /// <summary>
        /// Throws while _currentZoomLevelIndex is -1, that is when no level matched the current
        /// depth.
        /// </summary>
        private HubCameraZoomLevel CurrentZoomLevel => _sortedZoomLevels[_currentZoomLevelIndex];

        public bool CanMove => _unstopableTween == null || !_unstopableTween.IsPlaying();

        /// <summary>
        /// Uses Unity's Vector3 equality, which tolerates tiny differences.
        /// </summary>
        public bool IsDefaultPosition => _followObject.position == _defaultPosition;

        private void Start() {
            base.Awake();

            // Expects the brain on this same GameObject; either early return leaves the controller
            // with no followed object and no touch subscriptions.
            CinemachineBrain brain = GetComponent<CinemachineBrain>();
            
            if (brain == null) {
                Debug.LogError("Cinemachine Brain not found");
                return;
            }

            if (_cameraZoomLevels == null || _cameraZoomLevels.Length == 0) {
                Debug.LogError("Camera boundings list is empty");
                return;
            }
            
            // The followed object must be known before PrepareZoomLevels reads its depth, and the
            // levels must be ready before MoveToDefaultPosition applies the default index.
            _followObject = brain.ActiveVirtualCamera.Follow;
            PrepareZoomLevels();
            MoveToDefaultPosition(false);

            _defaultEasyTouchUiSettings = EasyTouch.GetEnableUIDetection();
            SubscribeEasyTouch();
        }

        private void Update() {
            // Idle time grows only with no touches, no blocking tween and the camera away from
            // default; anything else resets it. With a 3 second timeout the return starts after 3
            // untouched seconds, and its tween then makes CanMove false so counting stops.
            if (EasyTouch.GetTouchCount() == 0 && CanMove && !IsDefaultPosition) {
                _idleTimeSeconds += Time.deltaTime;

                if (_idleTimeSeconds >= _returnToDefaultPositionTimeoutSeconds) {
                    MoveToDefaultPosition(true);
                }
            } else {
                _idleTimeSeconds = 0f;
            }
        }

        private void PrepareZoomLevels() {
            // Sorting by Z makes neighbouring indices neighbouring depths, so a zoom step moves
            // exactly one index.
            _sortedZoomLevels =  _cameraZoomLevels.OrderBy(x => x.Z).ToArray();

            _currentZoomLevelIndex = -1;
            _defaultZoomLevelIndex = -1;
            
            for (int i = 0; i < _sortedZoomLevels.Length; i++) {
                // Exact float comparison; if several levels share a Z, the last one wins.
                if (_defaultPosition.z == _sortedZoomLevels[i].Z) {
                    _defaultZoomLevelIndex = i;
                }

                if (_followObject.position.z == _sortedZoomLevels[i].Z) {
                    _currentZoomLevelIndex = i;
                }
            }

            // Only logs; the indices stay -1.
            if (_currentZoomLevelIndex == -1 || _defaultZoomLevelIndex == -1) {
                Debug.LogError($"[{nameof(HubCameraController)}] index out of range");
            }
        }

        private void SubscribeEasyTouch() {
            EasyTouch.On_TouchDown += OnTouchDown;
            EasyTouch.On_Pinch += OnPinch;
        }

        private void UnsubscribeEasyTouch() {
            EasyTouch.On_TouchDown -= OnTouchDown;
            EasyTouch.On_Pinch -= OnPinch;
        }

        private void OnTouchDown(Gesture gesture) {
            if (IsAnyWindowOpened) {
                return;
            }

            // Only single-finger touches pan, using the gesture's delta position.
            if (CanMove && gesture.touchCount == 1) {
                Move(gesture.deltaPosition);
            }
        }

        private void OnPinch(Gesture gesture) {
            if (IsAnyWindowOpened) {
                return;
            }

            if (CanMove && gesture.touchCount == 2) {
                float zoomAmount = gesture.deltaPinch;

                // Pinches smaller in magnitude than _minimalZoomDelta are ignored.
                if (zoomAmount == 0f || Mathf.Abs(zoomAmount) < _minimalZoomDelta) {
                    return;
                }

                // A pending pan is stopped so it does not compete with the zoom tween.
                if (_dragTweener != null && _dragTweener.IsActive()) {
                    _dragTweener.Kill();
                }

                if (zoomAmount > 0f) {
                    Zoom(gesture.position, true);
                } else {
                    Zoom(gesture.position, false);
                }
            }
        }

        private void Move(Vector2 delta) {
            // Dead zone: small finger movements do not start a pan.
            if (delta.magnitude < _minimalStartMoveDelta) {
                return;
            }

            if (_dragTweener != null && _dragTweener.IsActive()) {
                _dragTweener.Kill();
            }

            if (_invertXMove) {
                delta.x = -delta.x;
            }

            if (_invertYMove) {
                delta.y = -delta.y;
            }

            // For example a delta of (10, 0) with MoveMultiply 0.01 moves the target 0.1 along x;
            // the clamp then also forces z to the level's Z.
            _targetLocalPos += new Vector3(delta.x, delta.y, 0f) * CurrentZoomLevel.MoveMultiply;
            _targetLocalPos = CurrentZoomLevel.ClampPoint(_targetLocalPos);

            var tVector = _targetLocalPos;
            var tMoveTweenTime = CurrentZoomLevel.MoveTweenTime;
            // Each call restarts the tween from the current position, so quick drags keep chasing
            // the latest accumulated target.
            _dragTweener = _followObject.DOLocalMove(tVector, tMoveTweenTime).SetEase(_moveEase);
        }

        private void Zoom(Vector2 screenPosition, bool zoomIn) {
            // Zooming in steps to a lower index, which is a smaller Z after sorting; _invertZoom
            // flips this. From index 2, zooming in targets index 1.
            int direction = zoomIn ? -1 : 1;

            if (_invertZoom) {
                direction *= -1;
            }

            int newZoomLevelIndex = _currentZoomLevelIndex + direction;

            // At either end of the list the zoom is dropped rather than wrapped.
            if (newZoomLevelIndex < 0 || newZoomLevelIndex >= _sortedZoomLevels.Length) {
                return;
            }

            // The followed object's world z is passed as the depth; the point is then clamped to
            // the new level's rectangle and Z, so the object heads toward the pinch position at
            // the new depth.
            Vector3 posToZoomTo = Camera.main.ScreenToWorldPoint(new Vector3(screenPosition.x, screenPosition.y, _followObject.position.z));
            posToZoomTo = _sortedZoomLevels[newZoomLevelIndex].ClampPoint(posToZoomTo);

            // The level index and pan target change only when the tween completes; until then
            // CanMove is false.
            _unstopableTween = _followObject.transform.DOMove(posToZoomTo, _zoomTweenSeconds).OnComplete(() => {
                _currentZoomLevelIndex = newZoomLevelIndex;
                _targetLocalPos = _followObject.localPosition;
            });
        }

        private void MoveToDefaultPosition(bool tween) {
            // Also guards the division by this speed below.
            if (_returnToDefaultPositionTweenSpeed <= 0f) {
                Debug.LogError("tween speed out of range");
                return;
            }
            
            _idleTimeSeconds = 0f;

            if (tween) {
                // Duration is distance over speed, so 20 units at speed 10 takes 2 seconds.
                float duration = (_defaultPosition - _followObject.position).magnitude / _returnToDefaultPositionTweenSpeed;
                _unstopableTween = _followObject.transform.DOMove(_defaultPosition, duration).SetEase(_returnToDefaultPositionEase).OnComplete(() => {
                    _currentZoomLevelIndex = _defaultZoomLevelIndex;
                    _targetLocalPos = _followObject.localPosition;
                });
            } else {
                // The instant jump, used from Start, sets the level and pan target at once.
                _followObject.transform.position = _defaultPosition;
                _currentZoomLevelIndex = _defaultZoomLevelIndex;
                _targetLocalPos = _followObject.localPosition;
            }
        }

        private void OnDestroy() {
            // EasyTouch events are static, so handlers must be removed before this object is gone.
            UnsubscribeEasyTouch();
        }
    }
}
