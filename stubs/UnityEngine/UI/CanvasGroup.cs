// Stands in for Unity's CanvasGroup: alpha, and whether the UI below it is interactable and takes
// pointer events (Selectable and EventSystem read these).
namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        private float _alpha = 1f;

        public float alpha
        {
            get { return _alpha; }
            set { _alpha = Mathf.Clamp01(value); }
        }

        public bool interactable { get; set; } = true;

        public bool blocksRaycasts { get; set; } = true;
    }
}
