/*
 * Exposes the collecting-item panel that the implementer holds.
 */
namespace DRARITEC.ElreVex.UI
{
    public interface ICollectPanelContainer
    {
        CollectingItemPanel CollectingItemPanel { get; }
    }
}
