/*
 * Window actions numbered 0 to 6 in declaration order, with None as 0 and the default.
 */
namespace DRARITEC.UI
{
    public enum WindowAction 
    { 
        None, 
        Open, 
        Close, 
        Hide, 
        Unhide, 
        Block, 
        Unblock,
    }
}
