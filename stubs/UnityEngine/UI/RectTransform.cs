// Stands in for Unity's RectTransform. With no layout, the parent's rectangle counts as empty, so
// the anchored position is the local position and the offsets follow from it, the size and pivot.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        private Vector2 _sizeDelta = new Vector2(100f, 100f);

        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

        public Vector3 anchoredPosition3D
        {
            get { return localPosition; }
            set { localPosition = value; }
        }

        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Scale(_sizeDelta, pivot); }
            set
            {
                Vector2 max = offsetMax;
                _sizeDelta = max - value;
                anchoredPosition = value + Scale(_sizeDelta, pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + Scale(_sizeDelta, Vector2.one - pivot); }
            set
            {
                Vector2 min = offsetMin;
                _sizeDelta = value - min;
                anchoredPosition = min + Scale(_sizeDelta, pivot);
            }
        }

        private static Vector2 Scale(Vector2 a, Vector2 b) => new Vector2(a.x * b.x, a.y * b.y);
    }
}
