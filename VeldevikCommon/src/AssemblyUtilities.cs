using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Veldevik.Common
{
    /// <summary>
    /// Reflection helpers for assemblies.
    /// </summary>
    public static class AssemblyUtilities
    {
        /// <summary>
        /// The types defined in the assembly; when some of them cannot be loaded, the others.
        /// </summary>
        public static Type[] GetTypes(Assembly assembly) => Loadable(assembly.GetTypes);

        /// <summary>
        /// The types that the assembly forwards to other assemblies.
        /// </summary>
        public static Type[] GetForwardedTypes(Assembly assembly) =>
#if NETFRAMEWORK
            Loadable(() => assembly.GetCustomAttributes<TypeForwardedToAttribute>().Select(x => x.Destination).ToArray());
#else
            Loadable(assembly.GetForwardedTypes);
#endif

        /// <summary>
        /// Loads the assemblies by name; names that cannot be loaded are skipped.
        /// </summary>
        public static IEnumerable<Assembly> LoadAssemblies(string[] names)
        {
            foreach (var name in names.Distinct())
            {
                Assembly? assembly = null;
                try
                {
                    assembly = Assembly.Load(name);
                }
                catch (IOException)
                {
                }

                if (assembly != null)
                    yield return assembly;
            }
        }

        private static Type[] Loadable(Func<Type[]> types)
        {
            try
            {
                return types();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(x => x != null).ToArray()!;
            }
        }
    }
}
