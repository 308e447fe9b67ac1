// Stands in for UnityEngine.GL: low-level drawing; there is no screen, so it draws nothing.
namespace UnityEngine
{
    public static class GL
    {
        public const int TRIANGLES = 4;
        public const int LINES = 1;

        public static void PushMatrix()
        {
        }

        public static void PopMatrix()
        {
        }

        public static void LoadPixelMatrix()
        {
        }

        public static void Begin(int mode)
        {
        }

        public static void End()
        {
        }

        public static void Color(Color c)
        {
        }

        public static void Vertex(Vector3 v)
        {
        }
    }
}
