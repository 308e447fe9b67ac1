// Stands in for EasyTouch's Gesture: what a touch event tells its handlers.
using System;
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class Gesture
    {
        public int fingerIndex;
        public int touchCount;
        public Vector2 startPosition;
        public Vector2 position;
        public Vector2 deltaPosition;
        public float actionTime;
        public float deltaTime;
        public EasyTouch.SwipeDirection swipe;
        public float swipeLength;
        public Vector2 swipeVector;
        public float deltaPinch;
        public float twistAngle;
        public float twoFingerDistance;
        public GameObject pickedObject;
        public Camera pickedCamera;
        public bool isGuiCamera;
        public bool isOverGui;
        public GameObject pickedUIElement;
        public float altitudeAngle;
        public float azimuthAngle;
        public float maximumPossiblePressure;
        public float pressure;
        public float radius;
        public float radiusVariance;
        public EasyTouch.EvtType type;

        public Vector2 NormalizedPosition() => new Vector2(position.x / Screen.width * 100f, position.y / Screen.height * 100f);

        public bool IsOverUIElement() => isOverGui;

        public GameObject GetCurrentPickedObject(bool isTwoFinger = false)
            => EasyTouch.Pick(position, out GameObject picked, out Camera _) ? picked : null;

        /// <summary>
        /// Gives the stored pickedUIElement and ignores isTwoFinger, whereas EasyTouch raycasts the
        /// UI again at the touch's current position.
        /// </summary>
        public GameObject GetCurrentFirstPickedUIElement(bool isTwoFinger = false) => pickedUIElement;

        public float GetSwipeOrDragAngle() => MathF.Atan2(swipeVector.normalized.y, swipeVector.normalized.x) * Mathf.Rad2Deg;

        public Vector3 GetTouchToWorldPoint(float z)
        {
            Camera camera = pickedCamera != null ? pickedCamera : Camera.main;
            return camera.ScreenToWorldPoint(new Vector3(position.x, position.y, z));
        }

        public Vector3 GetTouchToWorldPoint(Vector3 position3D)
        {
            Camera camera = pickedCamera != null ? pickedCamera : Camera.main;
            return GetTouchToWorldPoint(camera.transform.InverseTransformPoint(position3D).z);
        }

        // Screen-space check: the touch is inside the rectangle's corners as seen through the camera (none: overlay).
        public bool IsOverRectTransform(RectTransform tr, Camera camera = null)
        {
            Vector2 min = ToScreen(World(tr, tr.offsetMin), camera);
            Vector2 max = ToScreen(World(tr, tr.offsetMax), camera);
            return position.x >= Mathf.Min(min.x, max.x) && position.x <= Mathf.Max(min.x, max.x)
                && position.y >= Mathf.Min(min.y, max.y) && position.y <= Mathf.Max(min.y, max.y);
        }

        // The rectangle's offsets are in its parent's space.
        private static Vector3 World(RectTransform tr, Vector2 corner) => tr.parent != null ? tr.parent.TransformPoint(corner) : (Vector3)corner;

        private static Vector2 ToScreen(Vector3 world, Camera camera) => camera == null ? (Vector2)world : (Vector2)camera.WorldToScreenPoint(world);
    }
}
