/*
 * A hint view is first set up with an interaction type and its tap and drag limits, then updated
 * with current counts and its visibility.
 */
using DRARITEC.EntitySystem;
using UnityEngine;

namespace DRARITEC.ElreVex.Views
{
    public interface IHintView
    {
        void Init(EntityInteractionType interactionType, int maxTapCount, float maxDragCount);
        void SetCurrentCounts(int currentTapCount, float currentDragCount);
        void SetVisible(bool isVisible);
    }
}
