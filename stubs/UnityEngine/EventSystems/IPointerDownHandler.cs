// Stands in for Unity's IPointerDownHandler (UnityEngine.EventSystems).
namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
