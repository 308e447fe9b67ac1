// Stands in for UnityEngine.AndroidJavaObject: a Java-side object, here a C# stand-in (a class of the
// Android folder marked with its Java class name); calls and fields reach its members by name, the first
// letter's case aside, by reflection.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine.Android;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private readonly Type _type;
        private readonly object _instance;

        public AndroidJavaObject(string className, params object[] args)
        {
            _type = JavaClassAttribute.Find(className);
            _instance = Activator.CreateInstance(_type, Unwrap(args));
        }

        internal AndroidJavaObject(Type type, object instance)
        {
            _type = type;
            _instance = instance;
        }

        internal object Instance => _instance;

        public void Call(string methodName, params object[] args) => Invoke(_instance, methodName, args);

        public T Call<T>(string methodName, params object[] args) => Convert<T>(Invoke(_instance, methodName, args));

        public void CallStatic(string methodName, params object[] args) => Invoke(null, methodName, args);

        public T CallStatic<T>(string methodName, params object[] args) => Convert<T>(Invoke(null, methodName, args));

        public T Get<T>(string fieldName) => Convert<T>(Read(_instance, fieldName));

        public T GetStatic<T>(string fieldName) => Convert<T>(Read(null, fieldName));

        private object Invoke(object target, string methodName, object[] args)
        {
            args = Unwrap(args);
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            var method = _type.GetMethods(flags).FirstOrDefault(m => string.Equals(m.Name, methodName, StringComparison.OrdinalIgnoreCase)
                && m.GetParameters().Length == args.Length
                && m.GetParameters().Zip(args, (p, a) => a == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            if (method == null)
            {
                throw new AndroidJavaException($"java.lang.NoSuchMethodError: no method with name='{methodName}' in class {_type.Name}");
            }
            return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        private object Read(object target, string fieldName)
        {
            var flags = BindingFlags.Public | BindingFlags.IgnoreCase | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            var property = _type.GetProperty(fieldName, flags);
            var field = _type.GetField(fieldName, flags);
            if (property == null && field == null)
            {
                throw new AndroidJavaException($"java.lang.NoSuchFieldError: no field with name='{fieldName}' in class {_type.Name}");
            }
            return property != null ? property.GetValue(target) : field.GetValue(target);
        }

        private static object[] Unwrap(object[] args)
        {
            return (args ?? new object[0]).Select(a => a is AndroidJavaObject o ? o._instance : a).ToArray();
        }

        private static T Convert<T>(object value)
        {
            if (value == null)
            {
                return default;
            }
            if (typeof(T) == typeof(AndroidJavaObject) && !(value is AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(value.GetType(), value);
            }
            return (T)value;
        }
    }
}
