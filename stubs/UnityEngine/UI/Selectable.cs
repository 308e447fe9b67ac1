// Stands in for Unity's Selectable: the interactable state that a parent CanvasGroup can veto.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        protected bool IsInteractable()
        {
            if (!interactable)
            {
                return false;
            }
            for (var t = transform; t != null; t = t.parent)
            {
                var group = t.GetComponent<CanvasGroup>();
                if (group != null && group.enabled && !group.interactable)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
