/*
 * On Start, moves this object under its outermost Canvas ancestor keeping local values, then back
 * under its original parent keeping world values, so it ends up laid out as if it were a direct
 * child of that canvas. Its original sibling index is restored afterwards.
 */
using UnityEngine;

namespace DRARITEC.SafeArea
{
    public class FullScreenBackground : MonoBehaviour
    {
        void Start()
        {
            var myTransform = transform.parent;
            int mySiblingIndex = transform.GetSiblingIndex();

            var t = transform;
            Transform topMostCanvas = null;
            // Keeps overwriting on each Canvas found while climbing, so the topmost one wins.
            while (t.parent != null)
            {
                t = t.parent;
                if (t.GetComponent<Canvas>() != null)
                {
                    topMostCanvas = t;
                }
            }

            if (topMostCanvas == null)
            {
                Debug.LogErrorFormat("Can't find canvas. Can't scale {0} to fullscreen mode.", gameObject);
                return;
            }

            // The order matters: the first call applies the rect relative to the canvas, the
            // second keeps that world placement under the old parent.
            transform.SetParent(topMostCanvas, false);
            transform.SetParent(myTransform, true);

            // SetParent leaves the object as the last child, so the index is put back to keep its
            // draw order.
            transform.SetSiblingIndex(mySiblingIndex);
        }
    }
}
