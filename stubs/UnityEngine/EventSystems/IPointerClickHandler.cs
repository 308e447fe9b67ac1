// Stands in for Unity's IPointerClickHandler (UnityEngine.EventSystems).
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
