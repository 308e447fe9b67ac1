// Stands in for Unity's Canvas: the root of a UI tree; there is no layout to rebuild.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases()
        {
        }
    }
}
