/*
 * Entity statuses and interaction types. Both start with None, the zero default.
 */
namespace DRARITEC.EntitySystem
{
    public enum EntityStatus
    {
        None,
        Active,
        Disabled,
        Collectable,
    }

    public enum EntityInteractionType
    {
        None,
        Tap,
        Taps,
        DragNonform,
        Swipe,
        TapHold,
        Swipes
    }
}
