// Stands in for UnityEngine.AndroidJavaClass: a Java class by name, for its static methods and fields.
using UnityEngine.Android;

namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(JavaClassAttribute.Find(className), null)
        {
        }
    }
}
