// Stands in for UniRx's FrameCountType: which part of the player loop a frame count waits for.
namespace UniRx
{
    public enum FrameCountType
    {
        Update,
        EndOfFrame
    }
}
