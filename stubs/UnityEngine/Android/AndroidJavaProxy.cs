// Stands in for UnityEngine.AndroidJavaProxy: a C# object implementing a Java interface; the device-side
// stand-ins call it back through Invoke, on the player loop, which reaches the C# method of that name.
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = javaInterface;
        }

        public virtual AndroidJavaObject Invoke(string methodName, object[] args)
        {
            var method = GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            if (method == null)
            {
                throw new AndroidJavaException($"java.lang.NoSuchMethodError: {javaInterface}.{methodName}");
            }
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            return null;
        }
    }
}
