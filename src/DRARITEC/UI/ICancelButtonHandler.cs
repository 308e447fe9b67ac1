/*
 * Declares a CancelButtonPressed event and an OnCancelAction method.
 */
using System;

namespace DRARITEC.UI
{
    public interface ICancelButtonHandler
    {      
        event Action CancelButtonPressed;

        void OnCancelAction();
    }
}
