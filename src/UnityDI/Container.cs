using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityDI.Finders;
using UnityDI.Providers;
using UnityDI.SceneObjectBinding;

namespace UnityDI
{
    public class Container : IBuilder
    {
        private readonly Dictionary<Type, IProviderWrapper> _providers = new Dictionary<Type, IProviderWrapper>();
        private readonly IGameObjectFinder _finder = new GameObjectFinder();

        public void RegisterInstance<T>(T instance)
        {
            // The same instance is returned on every resolve.
            Register(typeof(T), c => instance);
        }

        public void RegisterType<T>() where T : class
        {
            // A new instance is created and built up on every resolve.
            Register(typeof(T), c => c.Create(typeof(T)));
        }

        public void RegisterSingleton<T>() where T : class
        {
            RegisterSingleton<T, T>();
        }

        public void RegisterSingleton<T, TImpl>() where TImpl : class, T
        {
            object instance = null;
            // The instance is stored before BuildUp runs, so a dependency that resolves T during
            // injection gets this instance instead of creating another.
            Register(typeof(T), c => instance ?? c.Create(typeof(TImpl), created => instance = created));
        }

        public void RegisterSingleton<T, TImpl>(Func<T> factory) where TImpl : class, T
        {
            object instance = null;
            // The factory runs once. If it returns null, it runs again on the next resolve.
            Register(typeof(T), c => instance ?? (instance = factory()));
        }

        /// <summary>
        /// Resolved again at each request: the component of type T on the object found at the path, or null.
        /// </summary>
        public void RegisterSceneObject<T>(string path) where T : class
        {
            Register(typeof(T), c =>
            {
                var gameObject = c._finder.Find(path);
                return gameObject == null ? null : gameObject.GetComponent(typeof(T));
            });
        }

        public T Resolve<T>()
        {
            return (T)Resolve(typeof(T), null);
        }

        public object Resolve(Type type, string name)
        {
            // Resolving a type that was never registered throws.
            if (!_providers.TryGetValue(type, out var provider))
                throw new InvalidOperationException("[Container] Type is not registered: " + type.FullName);
            var result = provider.GetObject(this);
            // A destroyed Unity object compares equal to null, so a destroyed scene object or
            // singleton resolves as null.
            return result is UnityEngine.Object unityObject && unityObject == null ? null : result;
        }

        public void BuildUp(object sceneObject)
        {
            // Only public, writable instance properties marked with Dependency are set. If a type
            // is unregistered, properties set before the throw keep their values.
            var properties = sceneObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.IsDefined(typeof(DependencyAttribute), true));
            // OnInjected runs only after every property has been set.
            foreach (var property in properties)
                property.SetValue(sceneObject, Resolve(property.PropertyType, null));
            (sceneObject as IDependent)?.OnInjected();
        }

        private void Register(Type type, Func<Container, object> getObject)
        {
            // Registering the same type again replaces the earlier provider.
            _providers[type] = new ProviderWrapper(getObject);
        }

        private object Create(Type type, Action<object> created = null)
        {
            // Needs a public parameterless constructor, otherwise Activator throws.
            var instance = Activator.CreateInstance(type);
            created?.Invoke(instance);
            BuildUp(instance);
            return instance;
        }
    }
}
