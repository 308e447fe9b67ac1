// Stands in for EasyTouch's EasyTouch: the touch events, raised from the gestures fed to it (there is no screen:
// tests and checks call Feed and FeedUI), with the object under the touch picked through the touch cameras.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

namespace HedgehogTeam.EasyTouch
{
    public class EasyTouch : MonoBehaviour
    {
        private static EasyTouch _instance;
        private int _touchCount;
        private Vector2 _startPosition;
        private float _startTime;

        public bool enable = true;
        public bool enableUIDetection = true;
        public LayerMask pickableLayers3D = ~0;
        public List<ECamera> touchCameras = new List<ECamera>();

        public enum SwipeDirection
        {
            None,
            Left,
            Right,
            Up,
            Down
        }

        public enum EvtType
        {
            None,
            On_TouchDown,
            On_TouchUp,
            On_SimpleTap,
            On_SimpleTap2Fingers,
            On_SwipeStart,
            On_Swipe,
            On_SwipeEnd,
            On_DragStart,
            On_Drag,
            On_DragEnd,
            On_Pinch,
            On_Cancel,
            On_Cancel2Fingers,
            On_OverUIElement,
            On_UIElementTouchUp
        }

        public static event Action<Gesture> On_TouchDown;
        public static event Action<Gesture> On_TouchUp;
        public static event Action<Gesture> On_SimpleTap;
        public static event Action<Gesture> On_SimpleTap2Fingers;
        public static event Action<Gesture> On_SwipeStart;
        public static event Action<Gesture> On_Swipe;
        public static event Action<Gesture> On_SwipeEnd;
        public static event Action<Gesture> On_DragStart;
        public static event Action<Gesture> On_Drag;
        public static event Action<Gesture> On_DragEnd;
        public static event Action<Gesture> On_Pinch;
        public static event Action<Gesture> On_Cancel;
        public static event Action<Gesture> On_Cancel2Fingers;
        public static event Action<Gesture> On_OverUIElement;
        public static event Action<Gesture> On_UIElementTouchUp;

        static EasyTouch()
        {
            PlayerLoop.Resetting += () =>
            {
                _instance = null;
                On_TouchDown = On_TouchUp = On_SimpleTap = On_SimpleTap2Fingers = On_SwipeStart = On_Swipe = On_SwipeEnd = null;
                On_DragStart = On_Drag = On_DragEnd = On_Pinch = On_Cancel = On_Cancel2Fingers = On_OverUIElement = On_UIElementTouchUp = null;
            };
        }

        public static EasyTouch instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<EasyTouch>() ?? new GameObject("EasyTouch").AddComponent<EasyTouch>();
                }
                return _instance;
            }
        }

        public static void SetEnabled(bool enable) => instance.enable = enable;

        public static bool GetEnableUIDetection() => instance.enableUIDetection;

        public static void Set3DPickableLayer(LayerMask mask) => instance.pickableLayers3D = mask;

        public static int GetTouchCount() => instance._touchCount;

        public static void AddCamera(Camera cam, bool guiCam = false)
        {
            if (instance.touchCameras.All(c => c.camera != cam))
            {
                instance.touchCameras.Add(new ECamera(cam, guiCam));
            }
        }

        public static void RemoveCamera(Camera cam) => instance.touchCameras.RemoveAll(c => c.camera == cam);

        // A gesture at a screen position. On_TouchDown is the touch held (feed it each frame of a hold, with the frame's
        // move) and On_TouchUp its release; a tap raises down, up and the tap; a move (On_Swipe or On_Drag, ending at
        // the position after deltaPosition) raises down, its start, move and end, and up: a drag when it starts on a
        // pickable object, as EasyTouch tells them apart, else a swipe. Other types raise their own event.
        public static void Feed(EvtType type, Vector2 position, Vector2 deltaPosition = default, int touchCount = 1, float deltaPinch = 0f)
        {
            EasyTouch et = instance;
            if (!et.enable)
            {
                return;
            }
            if (et._touchCount == 0 || type != EvtType.On_TouchDown)
            {
                et._startPosition = position - deltaPosition;
                et._startTime = Time.time;
            }
            et._touchCount = touchCount;
            Gesture gesture = et.Make(type, position, deltaPosition, touchCount, deltaPinch);
            switch (type)
            {
                case EvtType.On_SimpleTap:
                    Raise(On_TouchDown, gesture, EvtType.On_TouchDown);
                    Raise(On_TouchUp, gesture, EvtType.On_TouchUp);
                    Raise(On_SimpleTap, gesture, type);
                    break;
                case EvtType.On_Swipe:
                case EvtType.On_Drag:
                    bool drag = Pick(et._startPosition, out GameObject startObject, out Camera startCamera);
                    if (drag)
                    {
                        gesture.pickedObject = startObject;
                        gesture.pickedCamera = startCamera;
                    }
                    Raise(On_TouchDown, gesture, EvtType.On_TouchDown);
                    Raise(drag ? On_DragStart : On_SwipeStart, gesture, drag ? EvtType.On_DragStart : EvtType.On_SwipeStart);
                    Raise(drag ? On_Drag : On_Swipe, gesture, drag ? EvtType.On_Drag : EvtType.On_Swipe);
                    Raise(drag ? On_DragEnd : On_SwipeEnd, gesture, drag ? EvtType.On_DragEnd : EvtType.On_SwipeEnd);
                    Raise(On_TouchUp, gesture, EvtType.On_TouchUp);
                    break;
                default:
                    Raise(Event(type), gesture, type);
                    break;
            }
            et._touchCount = type == EvtType.On_TouchDown ? touchCount : 0;
        }

        // A tap on a UI element (the stand-in's UI has no layout to find it by position): it is pressed and released
        // through the EventSystem, and the touch events see it as over the UI.
        public static void FeedUI(GameObject uiElement)
        {
            EasyTouch et = instance;
            if (!et.enable)
            {
                return;
            }
            et._touchCount = 1;
            Gesture gesture = et.Make(EvtType.On_TouchDown, Vector2.zero, Vector2.zero, 1, 0f);
            gesture.pickedObject = null;
            gesture.isOverGui = et.enableUIDetection;
            gesture.pickedUIElement = et.enableUIDetection ? uiElement : null;
            Raise(On_TouchDown, gesture, EvtType.On_TouchDown);
            if (et.enableUIDetection)
            {
                Raise(On_OverUIElement, gesture, EvtType.On_OverUIElement);
            }
            EventSystem.PointerUp(EventSystem.PointerDown(uiElement));
            Raise(On_TouchUp, gesture, EvtType.On_TouchUp);
            if (et.enableUIDetection)
            {
                Raise(On_UIElementTouchUp, gesture, EvtType.On_UIElementTouchUp);
            }
            et._touchCount = 0;
        }

        internal static bool Pick(Vector2 position, out GameObject picked, out Camera camera)
        {
            IEnumerable<Camera> cameras = instance.touchCameras.Count > 0 ? instance.touchCameras.Select(c => c.camera) : new[] { Camera.main };
            foreach (Camera cam in cameras.Where(c => c != null && c.isActiveAndEnabled))
            {
                if (Physics.Raycast(cam.ScreenPointToRay(position), out RaycastHit hit, Mathf.Infinity, instance.pickableLayers3D))
                {
                    picked = hit.collider.gameObject;
                    camera = cam;
                    return true;
                }
            }
            picked = null;
            camera = null;
            return false;
        }

        private static Action<Gesture> Event(EvtType type)
        {
            switch (type)
            {
                case EvtType.On_TouchDown: return On_TouchDown;
                case EvtType.On_TouchUp: return On_TouchUp;
                case EvtType.On_SimpleTap2Fingers: return On_SimpleTap2Fingers;
                case EvtType.On_SwipeStart: return On_SwipeStart;
                case EvtType.On_SwipeEnd: return On_SwipeEnd;
                case EvtType.On_Pinch: return On_Pinch;
                case EvtType.On_Cancel: return On_Cancel;
                case EvtType.On_Cancel2Fingers: return On_Cancel2Fingers;
                case EvtType.On_OverUIElement: return On_OverUIElement;
                case EvtType.On_UIElementTouchUp: return On_UIElementTouchUp;
                default: return null;
            }
        }

        private static void Raise(Action<Gesture> handlers, Gesture gesture, EvtType type)
        {
            gesture.type = type;
            handlers?.Invoke(gesture);
        }

        private Gesture Make(EvtType type, Vector2 position, Vector2 deltaPosition, int touchCount, float deltaPinch)
        {
            Vector2 swipe = position - _startPosition;
            var gesture = new Gesture
            {
                type = type,
                touchCount = touchCount,
                position = position,
                startPosition = _startPosition,
                deltaPosition = deltaPosition,
                swipeVector = swipe,
                swipeLength = swipe.magnitude,
                swipe = Direction(swipe),
                actionTime = Time.time - _startTime,
                deltaTime = Time.deltaTime,
                deltaPinch = deltaPinch
            };
            // Feed never marks a gesture as over the UI, and only FeedUI sets isOverGui.
            // EasyTouch, with UI detection on, checks for UI under the touch.
            if (Pick(position, out GameObject picked, out Camera camera))
            {
                gesture.pickedObject = picked;
                gesture.pickedCamera = camera;
                gesture.isGuiCamera = touchCameras.Any(c => c.camera == camera && c.guiCamera);
            }
            return gesture;
        }

        /// <summary>
        /// Only the four main directions come out here. EasyTouch also reports diagonals.
        /// </summary>
        private static SwipeDirection Direction(Vector2 v)
        {
            if (v == Vector2.zero)
            {
                return SwipeDirection.None;
            }
            if (Mathf.Abs(v.x) >= Mathf.Abs(v.y))
            {
                return v.x > 0 ? SwipeDirection.Right : SwipeDirection.Left;
            }
            return v.y > 0 ? SwipeDirection.Up : SwipeDirection.Down;
        }
    }
}
