// Stands in for the Java class java.util.ArrayList.
using System.Collections.Generic;

namespace UnityEngine.Android
{
    [JavaClass("java.util.ArrayList")]
    public sealed class JavaArrayList
    {
        public List<object> Items { get; } = new List<object>();

        public bool Add(object item)
        {
            Items.Add(item);
            return true;
        }
    }
}
