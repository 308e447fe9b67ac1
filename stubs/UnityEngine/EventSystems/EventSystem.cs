// Stands in for Unity's EventSystem and its input module. There is no screen to raycast: a press is
// aimed at a GameObject through the entry points below (tests and checks call them) and passed on
// as the engine does: down to the first handler up the hierarchy, up to the pressed object, click
// when the press is released over the same click handler; a handler's exception is logged. A target that is inactive, whose own
// Graphic takes no raycasts, or that sits under a CanvasGroup blocking raycasts is not hit.
using System;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        public static PointerEventData PointerDown(GameObject target)
        {
            var data = new PointerEventData(null)
            {
                eligibleForClick = true,
                rawPointerPress = target,
                clickTime = Time.unscaledTime,
                pointerPressRaycast = new RaycastResult { gameObject = target },
                pointerCurrentRaycast = new RaycastResult { gameObject = target }
            };
            if (!IsHit(target))
            {
                data.eligibleForClick = false;
                return data;
            }
            data.pointerEnter = target;
            data.pointerPress = ExecuteHierarchy<IPointerDownHandler>(target, h => h.OnPointerDown(data))
                ?? GetEventHandler<IPointerClickHandler>(target);
            return data;
        }

        public static void PointerUp(PointerEventData data)
        {
            if (data.pointerPress == null)
            {
                return;
            }
            Execute<IPointerUpHandler>(data.pointerPress, h => h.OnPointerUp(data));
            var clickHandler = IsHit(data.rawPointerPress) ? GetEventHandler<IPointerClickHandler>(data.rawPointerPress) : null;
            if (data.eligibleForClick && data.pointerPress == clickHandler)
            {
                data.clickCount++;
                Execute<IPointerClickHandler>(data.pointerPress, h => h.OnPointerClick(data));
            }
            data.eligibleForClick = false;
            data.lastPress = data.pointerPress;
            data.pointerPress = null;
        }

        public static void Tap(GameObject target)
        {
            PointerUp(PointerDown(target));
        }

        public static void Drag(GameObject target, Vector2 position)
        {
            var data = new PointerEventData(null) { position = position, dragging = true, rawPointerPress = target };
            if (IsHit(target))
            {
                data.pointerDrag = ExecuteHierarchy<IDragHandler>(target, h => h.OnDrag(data));
            }
        }

        private static bool IsHit(GameObject target)
        {
            if (target == null || !target.activeInHierarchy)
            {
                return false;
            }
            var graphic = target.GetComponent<Graphic>();
            if (graphic != null && (!graphic.raycastTarget || !graphic.isActiveAndEnabled))
            {
                return false;
            }
            for (var t = target.transform; t != null; t = t.parent)
            {
                var group = t.GetComponent<CanvasGroup>();
                if (group != null && group.enabled && !group.blocksRaycasts)
                {
                    return false;
                }
            }
            return true;
        }

        private static GameObject GetEventHandler<T>(GameObject target)
        {
            for (var t = target.transform; t != null; t = t.parent)
            {
                foreach (var c in t.GetComponents<Component>())
                {
                    if (c is T && CanReceive(c))
                    {
                        return t.gameObject;
                    }
                }
            }
            return null;
        }

        private static GameObject ExecuteHierarchy<T>(GameObject target, Action<T> call)
        {
            var handler = GetEventHandler<T>(target);
            if (handler != null)
            {
                Execute(handler, call);
            }
            return handler;
        }

        private static void Execute<T>(GameObject target, Action<T> call)
        {
            foreach (var c in target.GetComponents<Component>())
            {
                if (c is T handler && CanReceive(c))
                {
                    // As the engine's ExecuteEvents does, a handler's exception is logged and the event goes on.
                    try
                    {
                        call(handler);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }
        }

        private static bool CanReceive(Component c)
        {
            return !(c is Behaviour b) || b.isActiveAndEnabled;
        }
    }
}
