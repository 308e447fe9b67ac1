// Stands in for Unity's BaseInputModule; input here comes through EventSystem's entry points.
namespace UnityEngine.EventSystems
{
    public abstract class BaseInputModule : UIBehaviour
    {
    }
}
