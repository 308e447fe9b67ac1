// Marks a C# stand-in of a device-side Java class with the Java class name that AndroidJavaClass and
// AndroidJavaObject look it up by.
using System;
using System.Linq;

namespace UnityEngine.Android
{
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static Type Find(string className)
        {
            return typeof(JavaClassAttribute).Assembly.GetTypes().FirstOrDefault(t =>
                    t.GetCustomAttributes(typeof(JavaClassAttribute), false).Cast<JavaClassAttribute>().Any(a => a.Name == className))
                ?? throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
        }
    }
}
