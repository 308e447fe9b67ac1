// Part of the engine stand-in: finds types by full name across the program's assemblies, as the engine's
// serialized data names them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class TypeFinder
    {
        private static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();

        internal static Type Find(string fullName)
        {
            if (!_types.TryGetValue(fullName, out Type type))
            {
                type = Assemblies().Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
                if (type != null)
                {
                    _types[fullName] = type;
                }
            }
            return type;
        }

        internal static IEnumerable<Type> ProjectTypes() => Assemblies().Where(a => !IsSystem(a.GetName()))
            .SelectMany(a =>
            {
                try
                {
                    return a.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    return e.Types.Where(t => t != null);
                }
            });

        // The loaded assemblies and the ones they reference, so that a type of a not yet used assembly is found.
        private static List<Assembly> Assemblies()
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().ToList();
            foreach (Assembly assembly in assemblies.Where(a => !IsSystem(a.GetName())).ToArray())
            {
                foreach (AssemblyName reference in assembly.GetReferencedAssemblies().Where(r => !IsSystem(r)))
                {
                    if (assemblies.All(a => a.GetName().Name != reference.Name))
                    {
                        try
                        {
                            assemblies.Add(Assembly.Load(reference));
                        }
                        catch (Exception)
                        {
                            // not present beside the program: nothing to find in it
                        }
                    }
                }
            }
            return assemblies;
        }

        private static bool IsSystem(AssemblyName name)
            => name.Name.StartsWith("System") || name.Name.StartsWith("Microsoft") || name.Name == "netstandard"
               || name.Name == "mscorlib" || name.Name.StartsWith("xunit") || name.Name.StartsWith("testhost");
    }
}
