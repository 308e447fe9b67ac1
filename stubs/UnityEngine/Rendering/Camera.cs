// Stands in for UnityEngine.Camera: draws nothing; keeps its settings and maps between world and
// screen with a perspective projection from its transform, fieldOfView (vertical) and the Screen size.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));

        public float fieldOfView { get; set; } = 60f;

        public float nearClipPlane { get; set; } = 0.3f;

        public int cullingMask { get; set; } = -1;

        public float aspect => Screen.width / (float)Screen.height;

        private float TanHalfFov => System.MathF.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);

        // x, y in pixels; z = distance in front of the camera along its forward axis.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = local.z * TanHalfFov;
            if (Mathf.Abs(h) < 1E-12f)
            {
                return new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, local.z);
            }
            return new Vector3((local.x / (h * aspect) * 0.5f + 0.5f) * Screen.width, (local.y / h * 0.5f + 0.5f) * Screen.height, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
            => transform.position + transform.rotation * ViewDirection(position) * position.z;

        // The ray starts on the near plane and goes through the pixel.
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 view = ViewDirection(position);
            return new Ray(transform.position + transform.rotation * view * nearClipPlane, transform.rotation * view);
        }

        // The view-space point at depth 1 under the pixel.
        private Vector3 ViewDirection(Vector3 screen)
        {
            float x = (screen.x / Screen.width * 2f - 1f) * TanHalfFov * aspect;
            float y = (screen.y / Screen.height * 2f - 1f) * TanHalfFov;
            return new Vector3(x, y, 1f);
        }
    }
}
