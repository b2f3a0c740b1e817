using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.ClearScript;
using Veldevik.Common.DotNet.DefaultAssemblies;
using Veldevik.Common.Projects.DotNet;
using Veldevik.Scripter.TypeScript;

namespace Veldevik.Common.TypeScript.HostObjects;

/// <summary>
/// Provides a base class for host configuration.
/// </summary>
public class HostItemsConfiguration
{
    /// <summary>
    /// Gets or sets whether Javascript should be compiled by default.
    /// The default is true.
    /// </summary>
    public static bool DefaultCompileJavascript = true;

    /// <summary>
    /// Gets or sets whether Javascript should be compiled.
    /// The default is <see cref="DefaultCompileJavascript"/>.
    /// </summary>
    public virtual bool CompileJavascript { get; set; }
        = DefaultCompileJavascript;

    /// <summary>
    /// Gets or sets whether program should add commands
    /// to be executed at the start of the script's engine that
    /// use a preprocessor.
    /// The default is <see cref="DefaultRequirePreprocessors"/>.
    /// </summary>
    public virtual bool RequirePreprocessors { get; set; }
        = DefaultRequirePreprocessors;

    /// <summary>
    /// Gets or sets flags used by <see cref="ResetToDefault()"/>.
    /// The default value is <see cref="DefaultResetFlags"/>.
    /// </summary>
    public virtual ResetToDefaultFlags ResetFlags { get; set; }
        = DefaultResetFlags;

    /// <summary>
    /// Gets or sets whether <see cref="RequirePreprocessors"/> is
    /// required by default. The default is true.
    /// </summary>
    public static bool DefaultRequirePreprocessors = true;

    /// <summary>
    /// Gets or sets the default value of <see cref="ResetFlags"/>.
    /// The default is <see cref="ResetToDefaultFlags.Default"/>.
    /// </summary>
    public static ResetToDefaultFlags DefaultResetFlags = ResetToDefaultFlags.Default;

    /// <summary>
    /// Provides flags to be passed to the <see cref="ResetToDefault(ResetToDefaultFlags)"/> method.
    /// </summary>
    [Flags]
    public enum ResetToDefaultFlags
    {
        /// <summary>
        /// None of flags below.
        /// </summary>
        None = 0,

        /// <summary>
        /// Adds new ExtendedHostFunctions() with name "host" to the script's object.
        /// </summary>
        AddHostFunctions = 1,

        /// <summary>
        /// Adds new ScriptContext() with name "scriptContext" to the script's object.
        /// </summary>
        AddScriptContext = 2,

        /// <summary>
        /// Adds TypeScriptResourceManager type.
        /// </summary>
        AddResourceManagerType = 4,

        /// <summary>
        /// Default flags.
        /// </summary>
        Default = AddHostFunctions | AddScriptContext | AddResourceManagerType,
    }

    /// <summary>
    /// Used in <see cref="CreateDefault"/>. If user do not set this field,
    /// it returns new instance of <see cref="HostItemsConfiguration"/> class.
    /// </summary>
    public static System.Func<HostItemsConfiguration> CreateDefaultOverride;

    /// <summary>
    /// Creates new instance of <see cref="HostItemsConfiguration"/>,
    /// or returns <see cref="CreateDefaultOverride"/> invocation result.
    /// </summary>
    public static HostItemsConfiguration CreateDefault()
    {
        // When a factory is set, every CreateDefault call goes through it, and its result is
        // returned as is, even null.
        if (CreateDefaultOverride is not null)
        {
            return CreateDefaultOverride();
        }

        return new HostItemsConfiguration();
    }

    /// <summary>
    /// Constructs this instance using <see cref="ResetToDefault()"/>.
    /// </summary>
    public HostItemsConfiguration()
    {
        // Items must exist before ResetToDefault, because ResetToDefault clears it and adds to it.
        // ResetToDefault is virtual, so an override runs here before any derived constructor body.
        Items = new List<HostItem>();
        ResetToDefault();
    }

    /// <summary>
    /// Constructs this instance using <see cref="ResetToDefault(ResetToDefaultFlags)"/>.
    /// </summary>
    public HostItemsConfiguration(ResetToDefaultFlags resetFlags)
    {
        Items = new List<HostItem>();
        ResetToDefault(resetFlags);
    }

    /// <summary>
    /// Gets list of items. You can work with collection directly, if that will be more
    /// conveniently, without <see cref="AddObject(string, object, HostItemOptions)"/>,
    /// <see cref="AddType(string, Type, HostItemOptions)"/> and
    /// <see cref="AddTypes(string, IEnumerable{Type}, HostItemOptions)"/> commands.
    /// </summary>
    public IList<HostItem> Items { get; private set; }

    /// <summary>
    /// Add object item.
    /// </summary>
    public HostItemsConfiguration AddObject(
        string name,
        object @object,
        HostItemOptions options = HostItemOptions.None)
    {
        Items.Add(new ObjectHostItem(name, @object, options));
        return this;
    }

    /// <summary>
    /// Add <see cref="TypeHostItem"/> with <paramref name="name"/> name.
    /// </summary>
    public HostItemsConfiguration AddType(
        string name,
        Type type,
        HostItemOptions options = HostItemOptions.None)
    {
        Items.Add(new TypeHostItem(name, type, options));
        return this;
    }

    /// <summary>
    /// Add multiple <see cref="TypeHostItem"/> to the <see cref="Items"/>.
    /// </summary>
    /// <param name="name">Collection's name.</param>
    /// <param name="types">Collection of types.</param>
    public HostItemsConfiguration AddTypes(
        string name,
        IEnumerable<Type> types,
        HostItemOptions options = HostItemOptions.None)
    {
        // Types are wrapped lazily, so the sequence is enumerated whenever the item reads it.
        Items.Add(new TypeCollectionHostItem(name, types.Select(x => new TypeInfo(x)), options));
        return this;
    }

    /// <summary>
    /// Add assemblies by names.
    /// </summary>
    public HostItemsConfiguration AddAssemblies(
        string name,
        IEnumerable<string> assemblyNames,
        HostItemOptions options = HostItemOptions.GlobalMembers,
        string[] searchPaths = null)
    {
        // A null entry marks a name that could not be loaded. ToArray keeps one load attempt per
        // name, since the checks below would otherwise enumerate the sequence again.
        var assemblies = assemblyNames.Select(x => HostItemAssemblyResolver.TryLoadAssembly(x, searchPaths))
            .ToArray();

        // Three outcomes: no name loads, so all are kept as names under the given collection name;
        // all load, so they go in as assemblies; a mix splits into two items, with the unresolved
        // names kept under the suffixed name.
        if (assemblies.All(x => x == null))
        {
            AddAssemblyNamesItem(name, assemblyNames, options);
        }
        else if (assemblies.All(x => x != null))
        {
            AddAssemblies(name, assemblies, options);
        }
        else
        {
            List<string> unresolved = new();

            // The names are enumerated again here, so the index i lines up with the loaded array
            // only if assemblyNames yields the same sequence each time.
            var array = assemblyNames.ToArray();

            for (int i = 0; i < array.Length; i++)
            {
                if (assemblies[i] == null)
                    unresolved.Add(array[i]);
            }

            AddAssemblies(
                name,
                assemblies.Where(x => x != null),
                options);

            // For example, with name "core" and one name that cannot be loaded, the assemblies go
            // to "core" and the leftover name goes to "core_AssemblyNames".
            AddAssemblyNamesItem($"{name}_AssemblyNames", unresolved, options);
        }

        return this;
    }

    /// <summary>
    /// Adds assemblies to the <see cref="AssemblyCollectionHostItem"/>.
    /// </summary>
    /// <param name="name">Collection name.</param>
    /// <param name="assemblies">Assemblies to add.</param>
    public HostItemsConfiguration AddAssemblies(
        string name,
        IEnumerable<Assembly> assemblies,
        HostItemOptions options = HostItemOptions.GlobalMembers)
    {
        Items.Add(
            new AssemblyCollectionHostItem(
                name,
                assemblies.Select(x => new AssemblyCollectionHostItem.AssemblyInfo(x)),
                options));
        return this;
    }

    /// <summary>
    /// Gets collection by name. If not found, <c>null</c> is returned.
    /// </summary>
    public virtual AssemblyCollectionHostItem GetAssemblyCollectionHostItem(
        string name)
    {
        foreach (var item in Items)
        {
            // Only AssemblyCollectionHostItem entries are checked. The first one with an exactly
            // matching name is returned, and later items with the same name are never seen.
            if (item is AssemblyCollectionHostItem i)
            {
                if (i.Name != name)
                    continue;
                return i;
            }
        }

        return null;
    }

    /// <summary>
    /// Gets whether assembly with specific name was added directly.
    /// </summary>
    public virtual bool AssemblyWasAdded(
        string name,
        Assembly assembly)
    {
        var item = GetAssemblyCollectionHostItem(name);
        if (item == null)
            return false;

        // Only loaded-assembly entries count. Names kept as AssemblyNameInfo never match, even
        // when they refer to the same assembly.
        foreach (var i in item.Assemblies)
        {
            if (i is AssemblyCollectionHostItem.AssemblyInfo info
                && info.Assembly == assembly)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Add assembly by name.
    /// </summary>
    /// <param name="name">Collection name.</param>
    /// <param name="assemblyName">Assembly's name.</param>
    public HostItemsConfiguration AddAssembly(
        string name,
        string assemblyName,
        HostItemOptions options = HostItemOptions.GlobalMembers,
        string[] searchPaths = null)
    {
        // If the name cannot be loaded, it is kept as a name, with the same de-duplication that
        // AddAssemblies uses.
        var assembly = HostItemAssemblyResolver.TryLoadAssembly(assemblyName, searchPaths);
        if (assembly is not null)
        {
            Items.Add(
                new AssemblyCollectionHostItem(
                    name,
                    new AssemblyCollectionHostItem.AssemblyInfo[]
                    {
                        new AssemblyCollectionHostItem.AssemblyInfo(assembly),
                    },
                    options));
        }
        else
        {
            AddAssemblyNamesItem(name, [assemblyName], options);
        }

        return this;
    }

    /// <summary>
    /// Add assembly.
    /// </summary>
    /// <param name="name">Assembly's name.</param>
    /// <param name="assembly">Assembly to add.</param>
    public HostItemsConfiguration AddAssembly(
        string name,
        Assembly assembly,
        HostItemOptions options = HostItemOptions.GlobalMembers)
    {
        Items.Add(
            new AssemblyCollectionHostItem(
                name,
                new AssemblyCollectionHostItem.AssemblyInfo[]
                {
                    new AssemblyCollectionHostItem.AssemblyInfo(assembly),
                },
                options));
        return this;
    }

    /// <summary>
    /// Resets items to default: i.e. clears all items and add those
    /// added by this method.
    /// </summary>
    public virtual HostItemsConfiguration ResetToDefault(
        ResetToDefaultFlags flags)
    {
        // Every item is removed, including ones added by hand, before the flagged defaults are
        // added back.
        Items.Clear();

        if (flags.HasFlag(ResetToDefaultFlags.AddHostFunctions))
        {
            AddObject(
                "host",
                new ExtendedHostFunctions(),
                HostItemOptions.None);
        }

        if (flags.HasFlag(ResetToDefaultFlags.AddScriptContext))
        {
            // This is added directly to Items rather than through AddObject so that it keeps its
            // SkipAtRuntimeObjectHostItem type.
            var item = new SkipAtRuntimeObjectHostItem(
                "scriptContext",
                new ScriptContext(new string[0]),
                HostItemOptions.None);

            Items.Add(item);
        }

        if (flags.HasFlag(ResetToDefaultFlags.AddResourceManagerType))
        {
            var type = typeof(TypeScriptResourceManager);
            // The type is registered under its own simple name, TypeScriptResourceManager.
            AddType(
                type.Name,
                type,
                HostItemOptions.None);
        }

        return this;
    }

    /// <summary>
    /// Resets items to minimal: i.e. clears all items and add those
    /// added by this method.
    /// </summary>
    public virtual HostItemsConfiguration ResetToMinimal()
    {
        // These are assigned before ResetToDefault because ResetToDefault reads ResetFlags. With
        // None, the item list ends up empty.
        RequirePreprocessors = false;
        ResetFlags = ResetToDefaultFlags.None;
        ResetToDefault();
        // The new values stay on the instance, so later calls to ResetToDefault() also add
        // nothing.
        CompileJavascript = false;
        return this;
    }

    /// <summary>
    /// Resets items to default with <see cref="ResetFlags"/>.
    /// </summary>
    public virtual HostItemsConfiguration ResetToDefault()
    {
        ResetToDefault(ResetFlags);
        return this;
    }

    /// <summary>
    /// Discovers system assemblies and various commonly used assemblies,
    /// and adds those assemblies by the specified technology.
    /// </summary>
    /// <param name="technology">Technology of the new default
    /// assembly provider.</param>
    public HostItemsConfiguration AddSystemAssemblies(
        TechnologyEnvironment technology = default,
        HostItemOptions options = HostItemOptions.GlobalMembers)
    {
        string[] references;

        if (Consts.IsNetFramework)
        {
            references = DefaultAssembliesProviderFactory
                .CreateDefaultAssembliesProvider()
                .GetDefaultAssemblies(technology, null, true).ToArray();
        }
        else
        {
            // The assembly holding int is appended so the core library is always in the list. Its
            // path may already be in the list, in which case the duplicate is removed below.
            references = MinimalDotNetCoreDependenciesService
                .GetReferences(technology, forTests: true, forScripting: true)
                .Concat([typeof(int).Assembly.Location])
                .ToArray();
        }

        // All discovered assemblies go under the collection name "core".
        return AddAssemblies(
            "core",
            RemoveDuplicateReferences(references),
            options);
    }

    /// <summary>
    /// Clears the items.
    /// </summary>
    public void Clear() => Items.Clear();

    private static IEnumerable<string> RemoveDuplicateReferences(IEnumerable<string> references)
    {
        var existingReferences = new HashSet<string>();

        foreach (var reference in references)
        {
            // Paths that differ only by case count as duplicates. The first spelling seen is the
            // one kept, and input order is preserved. Contains with a comparer is the LINQ
            // overload and scans the set, because the set itself compares ordinally.
            if (!existingReferences.Contains(reference, StringComparer.OrdinalIgnoreCase))
            {
                existingReferences.Add(reference);
                yield return reference;
            }
        }
    }

    private void AddAssemblyNamesItem(
        string name,
        IEnumerable<string> assemblyNames,
        HostItemOptions options)
    {
        // Under GlobalMembers, names already held as unresolved names in any GlobalMembers
        // collection are dropped and the rest de-duplicated, so repeating the same call adds
        // nothing new. Without GlobalMembers the names are kept as given, duplicates included.
        var maybeRemaining = GetRemaining();

        var remaining = maybeRemaining.ToArray();

        // Nothing is added when every name is already known or the input is empty, so no empty
        // collection is created.
        if (remaining.Length == 0)
            return;

        if ((options & HostItemOptions.GlobalMembers) != 0)
        {
            // A GlobalMembers item with the same name is extended in place rather than duplicated.
            // Only an AssemblyCollectionHostItem qualifies; if the first match by name is another
            // kind, a new item is added below.
            if (Items
                .FirstOrDefault(x => x.Name == name
                                     && (x.Options & HostItemOptions.GlobalMembers) != 0)
                is AssemblyCollectionHostItem item)
            {
                item.AddAssemblies(
                    remaining.Select(x => new AssemblyCollectionHostItem.AssemblyNameInfo(x)));
                return;
            }
        }

        Items.Add(
                new AssemblyCollectionHostItem(
                name,
                remaining.Select(x => new AssemblyCollectionHostItem.AssemblyNameInfo(x)),
                options));

        IEnumerable<string> GetRemaining()
        {
            if ((options & HostItemOptions.GlobalMembers) == 0)
            {
                return assemblyNames;
            }

            var alreadyAdded = GetAssemblyNames();

            return assemblyNames.Where(x => !alreadyAdded.Contains(x)).Distinct();
        }

        HashSet<string?> GetAssemblyNames()
            => new(Items
                    .OfType<AssemblyCollectionHostItem>()
                    .Where(x => (x.Options & HostItemOptions.GlobalMembers) != 0)
                    .SelectMany(x => x.Assemblies.OfType<AssemblyCollectionHostItem.AssemblyNameInfo>()
                    .Select(x => x.AssemblyName)));
    }
}
