/*
 * Exception raised by the purchasing code for misuse, such as calling before initialization or
 * without required event handlers.
 */
using System;

namespace DRARITEC.Purchasing
{
    public class IAPException : Exception
    {
        public IAPException()
        {
        }

        public IAPException(string message)
            : base(message)
        {
        }

        public IAPException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
