using Veldevik.Common.Projects.DotNet;

namespace Veldevik.Common.DotNet.DefaultAssemblies
{
    /// <summary>
    /// Lists the assemblies that code is given by default.
    /// </summary>
    public interface IDefaultAssembliesProvider
    {
        /// <summary>
        /// The file paths of the default assemblies.
        /// </summary>
        string[]? GetDefaultAssemblies(TechnologyEnvironment technology, TargetFramework? targetFramework, bool useRuntimeAssemblies);
    }
}
