/*
 * Fits the anchors of _uiRoot to Screen.safeArea, checking every frame and reapplying only when
 * the area changes, such as after rotation. Awake runs the same check so the first frame is
 * already fitted.
 */
using UnityEngine;

namespace DRARITEC.SafeArea
{
    public class SafeArea : MonoBehaviour
    {
        [SerializeField] private RectTransform _uiRoot;

        /// <summary>
        /// Starts as a zero rect so the first check applies any non-empty safe area.
        /// </summary>
        private Rect _lastSafeArea = new Rect(0f, 0f, 0f, 0f);

        public RectTransform UiRoot
        {
            get { return _uiRoot; }
        }

        public Rect GetSafeArea()
        {
            return _lastSafeArea;
        }

        #region SafeArea
        //////////////////////Safe Area///////////////

        public void Awake()
        {
            Update();
        }

        public void Update()
        {
            Rect safeArea = Screen.safeArea;

            if (safeArea != _lastSafeArea)
            {
                ApplySafeArea(safeArea);
            }
        }

        /// <summary>
        /// Builds a rect covering the whole screen in pixels; Update reads Screen.safeArea instead.
        /// </summary>
        private Rect RequestSafeArea()
        {
            float x = 0;
            float y = 0;
            float width = Screen.width;
            float height = Screen.height;

            return new Rect(x, y, width, height);
        }

        /// <summary>
        /// Turns pixel edges into 0..1 anchors, e.g. safe area (0, 66, 1125, 2202) on a 1125x2436
        /// screen gives anchorMin (0, 0.027) and anchorMax (1, 0.931).
        /// </summary>
        private void ApplySafeArea(Rect area)
        {
            Vector2 anchorMin = area.position;
            Vector2 anchorMax = area.position + area.size;

            anchorMin.x /= Screen.width;
            anchorMin.y /= Screen.height;
            anchorMax.x /= Screen.width;
            anchorMax.y /= Screen.height;

            _uiRoot.anchorMin = anchorMin;
            _uiRoot.anchorMax = anchorMax;

            _lastSafeArea = area;
        }
        /////////////////////////////////////////////
        #endregion

    }

}
