/*
 * Declares an OkButtonPressed event and an OnOkAction method.
 */
using System;

namespace DRARITEC.UI
{
    public interface IOkButtonHandler
    {      
        event Action OkButtonPressed;

        void OnOkAction();
    }
}
