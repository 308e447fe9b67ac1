/*
 * Declares a single parameterless BackButtonDown event.
 */
using System;

namespace DRARITEC.UI
{
    public interface IHardwareButtonController
    {      
        event Action BackButtonDown;
    }
}
