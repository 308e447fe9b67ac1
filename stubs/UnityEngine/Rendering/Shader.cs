// Stands in for UnityEngine.Shader: a named shader; Find knows the engine's built-in ones.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly string[] _builtInPrefixes =
        {
            "Standard", "Legacy Shaders/", "Mobile/", "Unlit/", "Sprites/", "UI/", "Particles/", "Skybox/", "Hidden/",
        };

        private static readonly Dictionary<string, Shader> _known = new Dictionary<string, Shader>();

        static Shader()
        {
            PlayerLoop.Resetting += () => globalMaximumLOD = int.MaxValue;
        }

        private Shader()
        {
        }

        public static int globalMaximumLOD { get; set; } = int.MaxValue;

        public static Shader Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            if (_known.TryGetValue(name, out Shader shader) && shader != null)
            {
                return shader;
            }
            foreach (string prefix in _builtInPrefixes)
            {
                if (name.StartsWith(prefix))
                {
                    return _known[name] = new Shader { name = name };
                }
            }
            return null;
        }
    }
}
