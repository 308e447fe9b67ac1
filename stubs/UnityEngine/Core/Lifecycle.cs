// Part of the engine stand-in: the component messages (Awake, OnEnable, OnDisable, OnDestroy...) found and called
// by reflection whatever their access modifier, as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public
            | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();

        // While a scene is being built, Awake waits until all of its objects exist.
        internal static bool Deferring;

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (!_methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethods(Declared).Where(m => m.Name == name && !m.IsGenericMethodDefinition
                        && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
                }
                _methods[(type, name)] = method;
            }
            return method;
        }

        internal static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), name);
            if (m == null)
            {
                return null;
            }
            // A one-parameter message called with no argument gets null here; Unity instead
            // reports a script error for an Awake or Update that takes parameters and does not
            // call it.
            object[] parameters = m.GetParameters().Length == 0 ? null : args.Length == 0 ? new object[] { null } : args;
            try
            {
                object result = m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, parameters, null);
                if (result is IEnumerator routine && target is MonoBehaviour mb)
                {
                    return mb.StartCoroutine(routine);
                }
                return result;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return null;
            }
        }

        private static readonly HashSet<(GameObject, Type)> _adding = new HashSet<(GameObject, Type)>();

        internal static bool IsEnabled(Component c) => !(c is Behaviour b) || b.enabled;

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type))
            {
                Debug.LogError($"AddComponent asking for invalid type {type}");
                return null;
            }
            // Two components that require each other: the one being added is not added again for the other.
            _adding.Add((go, type));
            foreach (RequireComponent req in type.GetCustomAttributes<RequireComponent>(true))
            {
                foreach (Type required in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (required != null && !required.IsAbstract && go.GetComponent(required) == null && !_adding.Contains((go, required)))
                    {
                        AddComponent(go, required);
                    }
                }
            }
            _adding.Remove((go, type));
            var component = (Component)Activator.CreateInstance(type, true);
            component._gameObject = go;
            if (component is Transform t)
            {
                if (go.transform.GetType() == type)
                {
                    return go.transform;
                }
                go.transform.ReplaceBy(t);
                go.Components[0] = t;
                return t;
            }
            go.Components.Add(component);
            if (!go._isAsset)
            {
                PlayerLoop.Components.Add(component);
                if (go.activeInHierarchy)
                {
                    Awaken(component);
                }
            }
            return component;
        }

        internal static void Awaken(Component c)
        {
            if (Deferring || c._destroyed || !c.gameObject.activeInHierarchy)
            {
                return;
            }
            if (!c._awoken)
            {
                c._awoken = true;
                Call(c, "Awake");
            }
            if (!c._enableSent && IsEnabled(c) && !c._destroyed && c.gameObject.activeInHierarchy)
            {
                c._enableSent = true;
                Call(c, "OnEnable");
            }
        }

        internal static void Disable(Component c)
        {
            if (c._enableSent)
            {
                c._enableSent = false;
                Call(c, "OnDisable");
            }
        }

        internal static void AwakenTree(GameObject go)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.Components.ToArray())
            {
                Awaken(c);
            }
            foreach (Transform child in go.transform.Children.ToArray())
            {
                AwakenTree(child.gameObject);
            }
        }

        internal static void ActivationChanged(GameObject go, bool wasActive)
        {
            if (go._isAsset || go.activeInHierarchy == wasActive)
            {
                return;
            }
            if (wasActive)
            {
                DisableTree(go);
            }
            else
            {
                AwakenTree(go);
            }
        }

        private static void DisableTree(GameObject go)
        {
            foreach (Component c in go.Components.ToArray())
            {
                Disable(c);
                if (c is MonoBehaviour mb)
                {
                    mb.StopAllCoroutines();
                }
            }
            foreach (Transform child in go.transform.Children.ToArray())
            {
                DisableTree(child.gameObject);
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.gameObject == null || !b.gameObject.activeInHierarchy || !b._awoken)
            {
                return;
            }
            if (b.enabled)
            {
                Awaken(b);
            }
            else
            {
                Disable(b);
            }
        }

        internal static void Destroy(Object obj)
        {
            switch (obj)
            {
                case GameObject go:
                    List<GameObject> tree = Tree(go).ToList();
                    foreach (Component c in tree.SelectMany(g => g.Components).ToArray())
                    {
                        Disable(c);
                    }
                    foreach (Component c in tree.SelectMany(g => g.Components).ToArray())
                    {
                        DestroyComponent(c);
                    }
                    go.transform.parent?.Children.Remove(go.transform);
                    foreach (GameObject g in tree)
                    {
                        g._destroyed = true;
                        PlayerLoop.GameObjects.Remove(g);
                    }
                    break;
                case Transform t:
                    Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                    break;
                case Component c:
                    Disable(c);
                    DestroyComponent(c);
                    c.gameObject.Components.Remove(c);
                    break;
                case ScriptableObject so:
                    Call(so, "OnDisable");
                    Call(so, "OnDestroy");
                    so._destroyed = true;
                    PlayerLoop.ScriptableObjects.Remove(so);
                    break;
                default:
                    obj._destroyed = true;
                    break;
            }
        }

        private static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                mb.StopAllCoroutines();
                mb.CancelInvoke();
            }
            if (c._awoken && !c._destroyed)
            {
                Call(c, "OnDestroy");
            }
            c._destroyed = true;
            PlayerLoop.Components.Remove(c);
        }

        internal static IEnumerable<GameObject> Tree(GameObject go)
            => new[] { go }.Concat(go.transform.Children.ToArray().SelectMany(t => Tree(t.gameObject)));
    }
}
