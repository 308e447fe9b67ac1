/*
 * Two window kinds; Window is 0 and so the default.
 */
namespace DRARITEC.UI.Model
{
    public enum WindowType
    {
        Window,
        Popup
    }
}
