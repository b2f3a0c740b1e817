using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

using Veldevik.Common;
using Veldevik.Common.DotNet.DefaultAssemblies;
using Veldevik.Syntax.CodeCompletion;
using Veldevik.Syntax.Lexer;
using Veldevik.Syntax.Parsers.Advanced;
using MitaVo;

namespace Veldevik.Editor.Common.MitaVo;

/// <summary>
/// Provides utility methods for syntax parsing.
/// </summary>
public static class LexerDemoUtils
{
    /// <summary>
    /// Not synchronized, so two simultaneous first calls could both run the preload.
    /// </summary>
    private static bool preloadAssemblyMetaDataCalled;

    /// <summary>
    /// Preloads assembly metadata from the default frameworks assemblies
    /// in background threads. Call this method in the app startup code.
    /// </summary>
    public static void PreloadAssemblyMetaData()
    {
        // Only the first call does any work; later calls return at once.
        if (preloadAssemblyMetaDataCalled)
            return;

        preloadAssemblyMetaDataCalled = true;

        try
        {
            // Caching is switched on before the background loads start so their results are kept.
            AssemblyMetaDataLoader.CacheLoadedAssemblies = true;
            DefaultAssembliesProviderFactory
                .CreateDefaultAssembliesProvider();
            var assemblies = DefaultAssembliesProviderFactory
                .GetDefaultAssembliesWithPaths();
            for (int i = 0; i < assemblies.Length; i++)
            {
                // Copied into a local so each background action captures its own assembly.
                var assembly = assemblies[i];
                App.AddBackgroundAction(() =>
                {
                    try
                    {
                        // A failure for one assembly is swallowed so the others still load.
                        AssemblyMetaDataLoader.LoadAssemblyMetadata(assembly);
                    }
                    catch (Exception)
                    {
                    }
                });
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Creates advanced CS parser and registers default assemblies
    /// in it. By default, registration is started in background
    /// thread. You can switch it to synchonous mode by temporarily setting
    /// <see cref="SleepInCreateNetSyntaxParserAdvanced"/> to <c>false</c>.
    /// </summary>
    /// <param name="addDefaultAssemblies">
    /// If <c>false</c> does not add default assemblies to the parser.
    /// </param>
    public static CsParser CreateSyntaxParserAdvancedCs(
        bool addDefaultAssemblies,
        Action<ILexer>? completed = null)
    {
        return CreateNetSyntaxParserAdvanced<CsParser>((parser, repository) =>
            parser.RegisterDefaultItems(repository),
            addDefaultAssemblies,
            completed);
    }

    /// <summary>
    /// Creates advanced VB parser and registers default assemblies
    /// in it. By default, registration is started in background
    /// thread. You can switch it to synchonous mode by temporarily setting
    /// <see cref="SleepInCreateNetSyntaxParserAdvanced"/> to <c>false</c>.
    /// </summary>
    /// <param name="addDefaultAssemblies">
    /// If <c>false</c> does not add default assemblies to the parser.
    /// </param>
    public static VbParser CreateSyntaxParserAdvancedVb(
        bool addDefaultAssemblies,
        Action<ILexer>? completed = null)
    {
        return CreateNetSyntaxParserAdvanced<VbParser>((parser, repository) =>
            parser.RegisterDefaultItems(repository),
            addDefaultAssemblies,
            completed);
    }

    /// <summary>
    /// Debugging option. If <c>true</c> default assemblies are loaded
    /// in background thread. If <c>false</c> assemblies are loaded in
    /// the current thread. Default is <c>true</c>.
    /// </summary>
    public static bool SleepInCreateNetSyntaxParserAdvanced
        = true;

    /// <summary>
    /// Creates .NET syntax parser (depending on its type provided by
    /// <typeparamref name="T"/>) and registers default assemblies
    /// in it. By default, registration is started in background
    /// thread. You can switch it to synchonous mode by temporarily setting
    /// <see cref="SleepInCreateNetSyntaxParserAdvanced"/> to <c>false</c>.
    /// </summary>
    /// <param name="addDefaultAssemblies">
    /// If <c>false</c> does not add default assemblies to the parser.
    /// </param>
    private static T CreateNetSyntaxParserAdvanced<
        T>(
        Action<T, IReflectionRepository> actionBeforeRegisterDefaultAssemblies,
        bool addDefaultAssemblies,
        Action<ILexer>? completed = null)
        where T : NetSyntaxParser, new()
    {
        ReflectionRepository repository = new();
        var parser = new T();

        // Runs before the repository is attached to the parser and before any assembly is
        // registered.
        actionBeforeRegisterDefaultAssemblies(parser, repository);
        parser.ReflectionRepository = repository;

        IReadOnlyList<Assembly> list;
        // Both branches give 50 ms, so MAUI and other platforms currently wait the same time.
        int delay = Consts.IsMaui ? 50 : 50;

        if (addDefaultAssemblies)
        {
            // With the option on, the loader pauses 10 ms after each assembly.
            var sleep = SleepInCreateNetSyntaxParserAdvanced ? 10 : 0;
            list = repository.LoadDefaultAssemblies(
                sleepAfterLoad: sleep);
        }
        else
        {
            list = [];
        }

        if (SleepInCreateNetSyntaxParserAdvanced)
            Thread.Sleep(delay);

        // Each assembly is registered by its own background action, so the parser is returned
        // before registration ends.
        foreach (var assembly in list)
        {
            App.AddBackgroundAction(() =>
            {
                repository.RegisterAssembly(assembly);
                if (SleepInCreateNetSyntaxParserAdvanced)
                    Thread.Sleep(delay);
            });
        }

        if (completed is not null)
        {
            // Queued after the registration actions, so completed is called only after they have
            // been queued.
            App.AddBackgroundInvokeAction(() =>
            {
                completed(parser);
                // On MAUI the first completion turns the sleeps off for every later parser.
                if (Consts.IsMaui)
                    SleepInCreateNetSyntaxParserAdvanced = false;
            });
        }

        return parser;
    }
}
