// Stands in for Unity's IPointerUpHandler (UnityEngine.EventSystems).
namespace UnityEngine.EventSystems
{
    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
