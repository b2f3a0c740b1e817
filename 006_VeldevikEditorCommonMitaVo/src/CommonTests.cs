/*
 * Logs the default assembly list from a lazily created provider. The test entry calls the logging
 * method with its default arguments, which fetches the assemblies for the given environment and
 * framework and logs their count and file names between separators.
 */
using System.ComponentModel;
using System.IO;

using Veldevik.Common;
using Veldevik.Common.DotNet.DefaultAssemblies;
using Veldevik.Common.Projects.DotNet;
using MitaVo;

namespace Veldevik.Editor.Common.MitaVo;

public static class CommonTests
{
    private static IDefaultAssembliesProvider? defaultAssembliesProvider;

    /// <summary>
    /// The ??= creates the provider on first access and reuses it for every later call.
    /// </summary>
    private static IDefaultAssembliesProvider DefaultAssembliesProvider
        => defaultAssembliesProvider ??= DefaultAssembliesProviderFactory.CreateDefaultAssembliesProvider();

    [Description("DefaultAssembliesProvider.GetDefaultAssemblies")]
    public static void TestDefaultAssembliesProvider()
    {
        LogDefaultAssembliesProvider();
    }

    public static void LogDefaultAssembliesProvider(
        TechnologyEnvironment environment = TechnologyEnvironment.All,
        TargetFramework? targetFramework = null,
        bool useRuntimeAssemblies = true)
    {
        var assemblies = DefaultAssembliesProvider.GetDefaultAssemblies(
            environment, targetFramework, useRuntimeAssemblies);
        // A null result is logged alone, without separators.
        if (assemblies is null)
        {
            App.Log("GetDefaultAssemblies: null");
            return;
        }

        App.LogSeparator();
        App.Log($"GetDefaultAssemblies: {assemblies.Length}");
        foreach (var path in assemblies)
        {
            // Null entries are skipped here but still counted in the Length logged above.
            if (path is not null)
            {
                App.Log(Path.GetFileName(path));
            }
        }

        App.LogSeparator();
    }
}
