// Part of the engine stand-in: the one JSON form of assets (Resources, bundles) and of JsonUtility.
//   ScriptableObject or engine asset (VideoClip...): {"type": "Full.Type.Name", "name"?: "...", "fields": {...}}
//   prefab:           {"name", "active"?, "tag"?, "layer"?, "components": [{"type", "enabled"?, "fields"}], "children": [...]}
//                     a Transform's fields are position, rotation (euler angles, or a quaternion with w), scale.
// Fields follow the engine's rules: public and [SerializeField] fields (inherited too) of serializable types;
// [Serializable] classes and structs and engine structs (Vector3, Color...) as objects, lists and arrays as arrays,
// enums by name (or number). A reference to an object is a string: "res:Path/In/Resources" for an asset,
// "#Child/Sub" (or "#Child/Sub:TypeName" for a component, "#" the prefab's root) inside the prefab. A GameObject or
// component field that a prefab leaves unset gets a blank placeholder: a child named after the field; one set to null
// stays null (the editor's None).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class AssetSerializer
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
            | BindingFlags.DeclaredOnly;
        private const int MaxDepth = 10;
        private static readonly Dictionary<Type, FieldInfo[]> _fields = new Dictionary<Type, FieldInfo[]>();
        private static readonly JsonElement Empty = JsonDocument.Parse("{}").RootElement;

        public static bool IsAsset(JsonElement json) => json.ValueKind == JsonValueKind.Object
            && (json.TryGetProperty("components", out _) || json.TryGetProperty("type", out _) && json.TryGetProperty("fields", out _));

        // Reads a ScriptableObject or a prefab; "res:" references go to resolve (by default Resources.Load).
        public static Object Read(JsonElement json, string name = null, Func<string, Type, Object> resolve = null)
        {
            var context = new Context { Resolve = resolve ?? Resources.Load };
            if (json.TryGetProperty("components", out _))
            {
                GameObject root = ReadTree(json, null, context);
                context.Root = root;
                if (name != null)
                {
                    root.name = name;
                }
                foreach (var (component, fields) in context.Pending)
                {
                    context.Owner = component.gameObject;
                    ReadFields(component, fields, context, 0);
                }
                return root;
            }
            Type type = FindType(json.GetProperty("type").GetString());
            if (!typeof(ScriptableObject).IsAssignableFrom(type))
            {
                var asset = (Object)Activator.CreateInstance(type, true);
                asset.name = json.TryGetProperty("name", out JsonElement an) ? an.GetString() : name ?? type.Name;
                ReadFields(asset, json.GetProperty("fields"), context, 0);
                return asset;
            }
            ScriptableObject so = ScriptableObject.Create(type);
            so.name = json.TryGetProperty("name", out JsonElement n) ? n.GetString() : name ?? type.Name;
            // Sub-assets {"subAssets": {id: {"type", "fields"}}} are all made before any fields are read, so that a
            // "sub:id" reference from the asset or any sub-asset finds its object.
            var subs = json.TryGetProperty("subAssets", out JsonElement s) ? s.EnumerateObject().ToList() : new List<JsonProperty>();
            foreach (JsonProperty sub in subs)
            {
                context.Subs[sub.Name] = ScriptableObject.Create(FindType(sub.Value.GetProperty("type").GetString()));
                context.Subs[sub.Name].name = sub.Name;
            }
            ReadFields(so, json.GetProperty("fields"), context, 0);
            subs.ForEach(sub => ReadFields(context.Subs[sub.Name], sub.Value.GetProperty("fields"), context, 0));
            subs.ForEach(sub => ScriptableObject.Wake(context.Subs[sub.Name]));
            ScriptableObject.Wake(so);
            return so;
        }

        public static object ReadValue(Type type, JsonElement json) => ReadValue(type, json, new Context(), 0);

        public static string Write(object value, bool pretty = false)
        {
            using var stream = new MemoryStream();
            using (var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = pretty }))
            {
                WriteValue(writer, value, value.GetType(), 0);
            }
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        public static Type FindType(string fullName)
            => TypeFinder.Find(fullName) ?? throw new InvalidDataException($"Unknown type '{fullName}' in an asset");

        // The fields that the engine serializes (and Instantiate copies) for a type, base classes included.
        internal static FieldInfo[] SerializedFields(Type type)
        {
            if (!_fields.TryGetValue(type, out FieldInfo[] fields))
            {
                var list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(object) && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                {
                    list.InsertRange(0, t.GetFields(Declared).Where(f => (f.IsPublic || f.IsDefined(typeof(SerializeField)))
                        && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && IsSerializable(f.FieldType)));
                }
                _fields[type] = fields = list.ToArray();
            }
            return fields;
        }

        internal static bool IsSerializable(Type type)
        {
            if (type.IsArray)
            {
                return type.GetArrayRank() == 1 && IsSerializable(type.GetElementType()) && !IsCollection(type.GetElementType());
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = type.GetGenericArguments()[0];
                return IsSerializable(element) && !IsCollection(element);
            }
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
                   || (type.Assembly == typeof(Object).Assembly && !type.IsAbstract && !typeof(Delegate).IsAssignableFrom(type))
                   || (!type.IsAbstract && !type.IsGenericTypeDefinition && type.IsDefined(typeof(SerializableAttribute), false)
                       && !typeof(Delegate).IsAssignableFrom(type));
        }

        private static bool IsCollection(Type type)
            => type.IsArray || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);

        private static GameObject ReadTree(JsonElement json, Transform parent, Context context)
        {
            var go = new GameObject(json.TryGetProperty("name", out JsonElement n) ? n.GetString() : "GameObject", true);
            go.transform.SetParent(parent, false);
            go._activeSelf = !json.TryGetProperty("active", out JsonElement active) || active.GetBoolean();
            go.tag = json.TryGetProperty("tag", out JsonElement tag) ? tag.GetString() : go.tag;
            go.layer = json.TryGetProperty("layer", out JsonElement layer) ? layer.GetInt32() : 0;
            var used = new HashSet<Component>();
            foreach (JsonElement item in Items(json, "components"))
            {
                Type type = FindType(item.GetProperty("type").GetString());
                Component component = go.Components.FirstOrDefault(c => c.GetType() == type && !used.Contains(c))
                    ?? go.AddComponent(type);
                used.Add(component);
                if (component is Behaviour b && item.TryGetProperty("enabled", out JsonElement enabled))
                {
                    b.enabled = enabled.GetBoolean();
                }
                if (component is Transform t && item.TryGetProperty("fields", out JsonElement tf))
                {
                    ReadTransform(t, tf);
                }
                if (type != typeof(Transform) && item.TryGetProperty("fields", out JsonElement fields))
                {
                    context.Pending.Add((component, fields));
                }
            }
            foreach (JsonElement child in Items(json, "children"))
            {
                ReadTree(child, go.transform, context);
            }
            return go;
        }

        private static IEnumerable<JsonElement> Items(JsonElement json, string name)
            => json.TryGetProperty(name, out JsonElement array) ? array.EnumerateArray() : Enumerable.Empty<JsonElement>();

        private static void ReadTransform(Transform t, JsonElement fields)
        {
            foreach (JsonProperty p in fields.EnumerateObject())
            {
                switch (p.Name)
                {
                    case "position":
                    case "localPosition":
                        t.localPosition = (Vector3)ReadValue(typeof(Vector3), p.Value);
                        break;
                    case "rotation":
                    case "localRotation":
                        t.localRotation = p.Value.TryGetProperty("w", out _)
                            ? (Quaternion)ReadValue(typeof(Quaternion), p.Value)
                            : Quaternion.Euler((Vector3)ReadValue(typeof(Vector3), p.Value));
                        break;
                    case "scale":
                    case "localScale":
                        t.localScale = (Vector3)ReadValue(typeof(Vector3), p.Value);
                        break;
                }
            }
        }

        private static void ReadFields(object target, JsonElement json, Context context, int depth)
        {
            Type type = target.GetType();
            bool engineType = type.Assembly == typeof(Object).Assembly;
            foreach (JsonProperty p in json.EnumerateObject())
            {
                FieldInfo field = SerializedFields(type).FirstOrDefault(f => f.Name == p.Name)
                    ?? (engineType ? type.GetField(p.Name) : null);
                if (field != null)
                {
                    field.SetValue(target, ReadValue(field.FieldType, p.Value, context, depth + 1));
                }
                else if (engineType && type.GetProperty(p.Name) is PropertyInfo property && property.CanWrite)
                {
                    property.SetValue(target, ReadValue(property.PropertyType, p.Value, context, depth + 1));
                }
            }
            if (context.Resolve == null || depth > 2)
            {
                return;
            }
            foreach (FieldInfo field in SerializedFields(type))
            {
                if (field.GetValue(target) == null && !(json.TryGetProperty(field.Name, out JsonElement set) && set.ValueKind == JsonValueKind.Null))
                {
                    Type t = field.FieldType;
                    if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
                    {
                        if (context.Owner != null)
                        {
                            field.SetValue(target, Placeholder(field.Name, t, context, depth));
                        }
                    }
                    else if (t == typeof(string))
                    {
                        field.SetValue(target, "");
                    }
                    else if (IsCollection(t))
                    {
                        field.SetValue(target, t.IsArray ? Array.CreateInstance(t.GetElementType(), 0) : Activator.CreateInstance(t));
                    }
                    else if (!typeof(Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                    {
                        object value = Activator.CreateInstance(t);
                        ReadFields(value, Empty, context, depth + 1);
                        field.SetValue(target, value);
                    }
                }
            }
        }

        private static Object Placeholder(string name, Type type, Context context, int depth)
        {
            var go = new GameObject(name, true);
            go.transform.SetParent(context.Owner.transform, false);
            if (type == typeof(GameObject))
            {
                return go;
            }
            Component component = go.GetComponent(type) ?? go.AddComponent(type);
            GameObject owner = context.Owner;
            context.Owner = go;
            ReadFields(component, Empty, context, depth + 1);
            context.Owner = owner;
            return component;
        }

        private static object ReadValue(Type type, JsonElement json, Context context, int depth)
        {
            if (json.ValueKind == JsonValueKind.Null || json.ValueKind == JsonValueKind.Undefined)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type == typeof(string))
            {
                return json.ValueKind == JsonValueKind.String ? json.GetString() : json.GetRawText();
            }
            if (type.IsEnum)
            {
                return json.ValueKind == JsonValueKind.String
                    ? Enum.Parse(type, json.GetString(), true)
                    : Enum.ToObject(type, json.GetInt64());
            }
            if (type == typeof(bool))
            {
                return json.GetBoolean();
            }
            if (type.IsPrimitive)
            {
                return type == typeof(float) || type == typeof(double)
                    ? Convert.ChangeType(json.GetDouble(), type)
                    : Convert.ChangeType(json.GetInt64(), type);
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                return json.ValueKind == JsonValueKind.Object ? Read(json, null, context.Resolve) : Reference(json.GetString(), type, context);
            }
            if (type.IsArray)
            {
                Type elementType = type.GetElementType();
                JsonElement[] items = json.EnumerateArray().ToArray();
                Array array = Array.CreateInstance(elementType, items.Length);
                for (int i = 0; i < items.Length; i++)
                {
                    array.SetValue(ReadValue(elementType, items[i], context, depth + 1), i);
                }
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                Type elementType = type.GetGenericArguments()[0];
                foreach (JsonElement item in json.EnumerateArray())
                {
                    list.Add(ReadValue(elementType, item, context, depth + 1));
                }
                return list;
            }
            if (depth > MaxDepth)
            {
                return null;
            }
            // As the engine does, a class without a parameterless constructor is made without running one.
            object value = type.IsValueType || type.GetConstructor(Declared & ~BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true)
                : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            ReadFields(value, json, context, depth);
            return value;
        }

        private static Object Reference(string path, Type type, Context context)
        {
            if (path.StartsWith("res:"))
            {
                return context.Resolve?.Invoke(path.Substring(4), type);
            }
            if (path.StartsWith("sub:"))
            {
                return context.Subs.TryGetValue(path.Substring(4), out ScriptableObject sub) ? sub
                    : throw new InvalidDataException($"Reference '{path}' names no sub-asset");
            }
            if (!path.StartsWith("#") || context.Root == null)
            {
                throw new InvalidDataException($"Bad object reference '{path}' in an asset");
            }
            string[] parts = path.Substring(1).Split(':');
            Transform t = parts[0].Length == 0 ? context.Root.transform : context.Root.transform.Find(parts[0]);
            if (t == null)
            {
                throw new InvalidDataException($"Reference '{path}' names no object in the prefab");
            }
            if (parts.Length > 1)
            {
                return t.gameObject.GetComponent(parts[1]);
            }
            return type == typeof(GameObject) || type == typeof(Object) ? t.gameObject : t.gameObject.GetComponent(type);
        }

        private static void WriteValue(Utf8JsonWriter writer, object value, Type type, int depth)
        {
            switch (value)
            {
                case null when type == typeof(string):
                    writer.WriteStringValue("");
                    return;
                case null when typeof(Object).IsAssignableFrom(type):
                    writer.WriteStartObject();
                    writer.WriteNumber("instanceID", 0);
                    writer.WriteEndObject();
                    return;
                case null when IsCollection(type):
                    writer.WriteStartArray();
                    writer.WriteEndArray();
                    return;
                case null:
                    value = type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null ? null : Activator.CreateInstance(type);
                    if (value == null || depth > MaxDepth)
                    {
                        writer.WriteNullValue();
                        return;
                    }
                    break;
                case string s:
                    writer.WriteStringValue(s);
                    return;
                case bool b:
                    writer.WriteBooleanValue(b);
                    return;
                case Enum e:
                    writer.WriteNumberValue(Convert.ToInt64(e));
                    return;
                case float f:
                    writer.WriteNumberValue(f);
                    return;
                case double d:
                    writer.WriteNumberValue(d);
                    return;
                case Object o when depth > 0:
                    writer.WriteStartObject();
                    writer.WriteNumber("instanceID", o.GetInstanceID());
                    writer.WriteEndObject();
                    return;
                case IList list:
                    writer.WriteStartArray();
                    Type elementType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                    foreach (object item in list)
                    {
                        WriteValue(writer, item, elementType, depth + 1);
                    }
                    writer.WriteEndArray();
                    return;
            }
            if (type.IsPrimitive)
            {
                writer.WriteNumberValue(Convert.ToInt64(value));
                return;
            }
            writer.WriteStartObject();
            IEnumerable<FieldInfo> fields = type.Assembly == typeof(Object).Assembly && type.IsValueType
                ? type.GetFields(BindingFlags.Instance | BindingFlags.Public)
                : SerializedFields(type);
            foreach (FieldInfo field in fields)
            {
                writer.WritePropertyName(field.Name);
                WriteValue(writer, field.GetValue(value), field.FieldType, depth + 1);
            }
            writer.WriteEndObject();
        }

        private sealed class Context
        {
            public Func<string, Type, Object> Resolve;
            public GameObject Root;
            public GameObject Owner;
            public readonly Dictionary<string, ScriptableObject> Subs = new Dictionary<string, ScriptableObject>();
            public readonly List<(Component, JsonElement)> Pending = new List<(Component, JsonElement)>();
        }
    }
}
