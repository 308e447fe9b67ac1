// Stands in for Unity's IEventSystemHandler: the base of the handler interfaces.
namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }
}
