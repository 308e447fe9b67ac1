// Stands in for Unity's IDragHandler (UnityEngine.EventSystems).
namespace UnityEngine.EventSystems
{
    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}
