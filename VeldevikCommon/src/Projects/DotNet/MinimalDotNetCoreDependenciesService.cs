using System;
using System.Collections.Generic;
using System.Linq;

namespace Veldevik.Common.Projects.DotNet
{
    /// <summary>
    /// The assemblies that every .NET program references: those of the running runtime that hold
    /// the core types, collections, LINQ and the console.
    /// </summary>
    public static class MinimalDotNetCoreDependenciesService
    {
        /// <summary>
        /// The file paths of the assemblies.
        /// </summary>
        public static IEnumerable<string> GetReferences(TechnologyEnvironment technology, bool forTests, bool forScripting)
            => new[] { typeof(object), typeof(Uri), typeof(HashSet<>), typeof(Enumerable), typeof(Console) }
                .Select(x => x.Assembly.Location)
                .Distinct();
    }
}
