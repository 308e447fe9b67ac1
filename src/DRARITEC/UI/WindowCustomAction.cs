/*
 * Holds a window and an action string, each set by its own setter, and passes the string to that
 * window's OnCustomAction when InvokeCustomAction is called. Both setters need to run before
 * invoking.
 */
using UnityEngine;

namespace DRARITEC.UI
{
    public class WindowCustomAction:MonoBehaviour
    {
        public BaseWindow AttachedWindow { get; private set; }
        private string _action;
        
        public void SetAction(string action)
        {
            _action = action;
        }

        public void SetAttachedWindow(BaseWindow window)
        {
            AttachedWindow = window;
        }

        public void InvokeCustomAction()
        {
            AttachedWindow.OnCustomAction(_action);
        }
    }
}
