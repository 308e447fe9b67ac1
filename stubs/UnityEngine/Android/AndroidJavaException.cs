// Stands in for UnityEngine.AndroidJavaException: a Java exception raised on the device side.
using System;

namespace UnityEngine
{
    public sealed class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message)
        {
        }
    }
}
