// Stands in for UnityEngine.Material: a shader and the property values set on it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            _properties = new Dictionary<string, object>(source._properties);
        }

        public Shader shader { get; set; }

        public Texture mainTexture
        {
            get => Get<Texture>("_MainTex", null);
            set => _properties["_MainTex"] = value;
        }

        public Color color
        {
            get => Get("_Color", Color.white);
            set => _properties["_Color"] = value;
        }

        public void SetFloat(string name, float value) => _properties[name] = value;

        public float GetFloat(string name) => Get(name, 0f);

        public void SetVector(string name, Vector4 value) => _properties[name] = value;

        public Vector4 GetVector(string name) => Get(name, default(Vector4));

        public void SetTextureOffset(string name, Vector2 value) => _properties[name + "_ST.offset"] = value;

        public Vector2 GetTextureOffset(string name) => Get(name + "_ST.offset", Vector2.zero);

        public Vector2 GetTextureScale(string name) => Get(name + "_ST.scale", Vector2.one);

        // Nothing is drawn, so there is no pass to activate.
        public bool SetPass(int pass) => shader != null;

        private T Get<T>(string name, T fallback) => _properties.TryGetValue(name, out object value) && value is T t ? t : fallback;
    }
}
