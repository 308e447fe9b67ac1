// Stands in for UnityEngine.GUI: there is no screen, so no GUI event ever changes a value.
namespace UnityEngine
{
    public static class GUI
    {
        public static bool changed { get; set; }
    }
}
