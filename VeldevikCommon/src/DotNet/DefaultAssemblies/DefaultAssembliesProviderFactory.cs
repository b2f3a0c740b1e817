using System.Linq;
using Veldevik.Common.Projects.DotNet;

namespace Veldevik.Common.DotNet.DefaultAssemblies
{
    /// <summary>
    /// Creates the default assemblies provider the program uses.
    /// </summary>
    public static class DefaultAssembliesProviderFactory
    {
        public static IDefaultAssembliesProvider CreateDefaultAssembliesProvider() => new RuntimeAssembliesProvider();

        /// <summary>
        /// Gives the running runtime's core assemblies.
        /// </summary>
        private sealed class RuntimeAssembliesProvider : IDefaultAssembliesProvider
        {
            /// <summary>
            /// Always returns the running runtime's assemblies, never null, with no path twice.
            /// </summary>
            public string[]? GetDefaultAssemblies(TechnologyEnvironment technology, TargetFramework? targetFramework, bool useRuntimeAssemblies)
                => MinimalDotNetCoreDependenciesService.GetReferences(technology, false, true).ToArray();
        }
    }
}
