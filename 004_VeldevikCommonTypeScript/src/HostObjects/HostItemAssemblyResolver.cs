using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Veldevik.Common.TypeScript.HostObjects
{
    /// <summary>
    /// Loads an assembly given by file path, by name in the search paths, or by assembly name.
    /// </summary>
    public static class HostItemAssemblyResolver
    {
        /// <summary>Returns null when the assembly cannot be loaded.</summary>
        public static Assembly? TryLoadAssembly(string name, string[]? searchPaths)
        {
            try
            {
                if (File.Exists(name))
                    return LoadFrom(name);
                foreach (var searchPath in searchPaths ?? Array.Empty<string>())
                {
                    var path = Path.Combine(searchPath, name + ".dll");
                    if (File.Exists(path))
                        return LoadFrom(path);
                }

                return Assembly.Load(name);
            }
            catch (Exception e) when (e is IOException || e is BadImageFormatException || e is ArgumentException)
            {
                return null;
            }

            // An assembly already loaded in the process, such as System.Private.CoreLib, which
            // LoadFrom cannot load again, is used as it is.
            static Assembly LoadFrom(string path) => AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(x => !x.IsDynamic && x.Location == Path.GetFullPath(path)) ?? Assembly.LoadFrom(path);
        }
    }
}
