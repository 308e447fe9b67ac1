/*
 * Controls a hint that is activated with an interaction type, a tap limit and a drag-time limit.
 * It raises events on activation and deactivation and takes progress counts and visibility
 * separately from activation.
 */
using System;
using DRARITEC.EntitySystem;

namespace DRARITEC.ElreVex.Controllers
{
    public interface IHintComponentController
    {
        EntityInteractionType InteractionType { get; }
        int MaxTapCount { get; }
        float MaxDragTime { get; }

        event Action HintActivated;
        event Action HintDeactivated;

        void ActivateHint(EntityInteractionType interactionType, int maxTapCount, float maxDragTime);
        void DeactivateHint();
        void SetHintVisible(bool isVisible);
        void SetCurrentCounts(int curTapCount, float curDragCount);
    }
}
