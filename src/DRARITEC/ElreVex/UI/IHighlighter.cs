/*
 * Turns a highlight overlay on or off.
 */
namespace DRARITEC.ElreVex.UI
{
    public interface IHighlighter
    {
        void SetHighlightOverlay(bool state);
    }
}
