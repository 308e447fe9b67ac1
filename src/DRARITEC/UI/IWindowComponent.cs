/*
 * Declares window hooks for open and close, plus bool setters for the hidden and blocked states.
 */
namespace DRARITEC.UI
{
    public interface IWindowComponent
    {    
        void OnSetHide(bool isHided);
        void OnSetBlock(bool isBlocked);
        void OnOpen();
        void OnClose();
    }
}
