using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Veldevik.Common.TypeScript.HostObjects
{
    /// <summary>
    /// The types of assemblies, loaded or given by name, that scripts see as one collection.
    /// </summary>
    public class AssemblyCollectionHostItem : HostItem
    {
        public AssemblyCollectionHostItem(string name, IEnumerable<AssemblyInfoBase> assemblies, HostItemOptions options)
            : base(name, options)
        {
            Assemblies = assemblies.ToList();
        }

        public List<AssemblyInfoBase> Assemblies { get; }

        public void AddAssemblies(IEnumerable<AssemblyNameInfo> assemblies) => Assemblies.AddRange(assemblies);

        public abstract class AssemblyInfoBase
        {
            /// <summary>Which types of the assembly scripts see: all of them.</summary>
            public Predicate<Type> Filter { get; } = type => true;
        }

        public class AssemblyInfo : AssemblyInfoBase
        {
            public AssemblyInfo(Assembly assembly) => Assembly = assembly;

            public Assembly Assembly { get; }
        }

        public class AssemblyNameInfo : AssemblyInfoBase
        {
            public AssemblyNameInfo(string assemblyName) => AssemblyName = assemblyName;

            public string AssemblyName { get; }
        }
    }
}
