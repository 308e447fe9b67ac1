// Stands in for Unity's NavMeshObstacle: a component the graphs switch on and off; with no mesh to
// carve it only keeps its enabled state.
namespace UnityEngine.AI
{
    public class NavMeshObstacle : Behaviour
    {
    }
}
