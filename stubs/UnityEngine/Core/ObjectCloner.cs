// Part of the engine stand-in: Instantiate. Deep-clones a GameObject tree with its components' serialized fields
// (references inside the tree point to the clones, references outside stay), or any other object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class ObjectCloner
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
            | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, (Vector3, Quaternion)? pose)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            var map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                copy.name = original.name + "(Clone)";
                CopyFields(original, copy, map);
                if (copy is ScriptableObject so)
                {
                    PlayerLoop.ScriptableObjects.Add(so);
                    ScriptableObject.Wake(so);
                }
                return copy;
            }
            GameObject root = CloneTree(source, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map.ToArray())
            {
                if (pair.Key is Component c)
                {
                    CopyFields(c, pair.Value, map);
                }
            }
            Transform t = root.transform;
            if (worldPositionStays || pose != null)
            {
                t.localPosition = source.transform.position;
                t.localRotation = source.transform.rotation;
                t.localScale = source.transform.lossyScale;
            }
            t.SetParent(parent, worldPositionStays);
            if (pose != null)
            {
                t.position = pose.Value.Item1;
                t.rotation = pose.Value.Item2;
            }
            root._scene = SceneManagement.SceneManager.GetActiveScene();
            foreach (GameObject go in Lifecycle.Tree(root))
            {
                go._isAsset = false;
                PlayerLoop.GameObjects.Add(go);
                PlayerLoop.Components.AddRange(go.Components.Where(c => !(c is Transform)));
            }
            Lifecycle.AwakenTree(root);
            return map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, true) { tag = source.tag, layer = source.layer, _activeSelf = source.activeSelf };
            map[source] = go;
            foreach (Component c in source.Components)
            {
                Component copy = c is Transform ? go.AddComponent(c.GetType()) : (Component)Activator.CreateInstance(c.GetType(), true);
                if (!(c is Transform))
                {
                    copy._gameObject = go;
                    go.Components.Add(copy);
                }
                if (c is Behaviour b)
                {
                    ((Behaviour)copy).enabled = b.enabled;
                }
                map[c] = copy;
            }
            go.transform.CopyLocal(source.transform);
            foreach (Transform child in source.transform.Children)
            {
                CloneTree(child.gameObject, map).transform.SetParent(go.transform, false);
            }
            return go;
        }

        private static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo field in Fields(source.GetType()))
            {
                field.SetValue(target, CloneValue(field.GetValue(source), field.FieldType, map, 0));
            }
        }

        // Project types: the serialized fields; engine types (whose state is all private): every field but events.
        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            IEnumerable<FieldInfo> fields = AssetSerializer.SerializedFields(type);
            for (Type t = type; t != null && t != typeof(Transform) && t != typeof(Behaviour) && t != typeof(Component)
                 && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
            {
                if (t.Assembly == typeof(Object).Assembly && t != typeof(MonoBehaviour))
                {
                    fields = fields.Concat(t.GetFields(Declared).Where(f => !f.IsDefined(typeof(NonSerializedAttribute)) && !IsDelegate(f.FieldType)));
                }
            }
            return fields;
        }

        private static bool IsDelegate(Type type) => typeof(Delegate).IsAssignableFrom(type);

        private static object CloneValue(object value, Type type, Dictionary<Object, Object> map, int depth)
        {
            switch (value)
            {
                case null:
                case string _:
                case Delegate _:
                    return value;
                case Object o:
                    return map.TryGetValue(o, out Object copy) ? copy : o;
                case Array array:
                    Type elementType = array.GetType().GetElementType();
                    Array newArray = Array.CreateInstance(elementType, array.Length);
                    for (int i = 0; i < array.Length; i++)
                    {
                        newArray.SetValue(CloneValue(array.GetValue(i), elementType, map, depth + 1), i);
                    }
                    return newArray;
            }
            Type valueType = value.GetType();
            if (valueType.IsPrimitive || valueType.IsEnum || depth > 10)
            {
                return value;
            }
            if (value is IDictionary dictionary && valueType.IsGenericType && valueType.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                var newDictionary = (IDictionary)Activator.CreateInstance(valueType);
                foreach (DictionaryEntry entry in dictionary)
                {
                    newDictionary[entry.Key] = CloneValue(entry.Value, typeof(object), map, depth + 1);
                }
                return newDictionary;
            }
            if (value is IList list && valueType.IsGenericType && valueType.GetGenericTypeDefinition() == typeof(List<>))
            {
                var newList = (IList)Activator.CreateInstance(valueType);
                if (!IsDelegate(valueType.GetGenericArguments()[0]))
                {
                    foreach (object item in list)
                    {
                        newList.Add(CloneValue(item, typeof(object), map, depth + 1));
                    }
                }
                return newList;
            }
            if (valueType.IsDefined(typeof(SerializableAttribute), false) || valueType.Assembly == typeof(Object).Assembly)
            {
                object copy = valueType.IsValueType ? value : Activator.CreateInstance(valueType, true);
                foreach (FieldInfo field in Fields(valueType))
                {
                    field.SetValue(copy, CloneValue(field.GetValue(value), field.FieldType, map, depth + 1));
                }
                return copy;
            }
            return value;
        }
    }
}
