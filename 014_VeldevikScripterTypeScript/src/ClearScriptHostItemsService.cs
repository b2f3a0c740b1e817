using Veldevik.Common.TypeScript.HostObjects;
using Microsoft.ClearScript;
using Microsoft.ClearScript.V8;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Veldevik.Scripter.TypeScript
{
    /// <summary>
    /// Assists with adding host items to <see cref="ScriptEngine"/> instances.
    /// </summary>
    internal class ClearScriptHostItemsService
    {
        private readonly HostTypeCollection globalAssemblyCollection = new HostTypeCollection();

        /// <summary>
        /// Adds host items to the engine.
        /// </summary>
        /// <param name="engine">
        /// The engine to add host items to.
        /// </param>
        /// <param name="configuration">
        /// The host items configuration to add to the script engine.
        /// </param>
        public void AddHostItems(V8ScriptEngine engine, HostItemsConfiguration configuration, ScriptContext scriptContext)
        {
            // scriptContext is added last, so a configured item with that name is replaced.
            foreach (var hostItem in configuration.Items)
                AddItem(engine, hostItem);
            engine.AddHostObject("scriptContext", scriptContext);
        }

        /// <summary>
        /// An item may match several kinds below; only object items, and type items that add,
        /// return early.
        /// </summary>
        private void AddItem(V8ScriptEngine engine, HostItem item)
        {
            var flags = GetItemFlags(item.Options);
            string name = EnsureNameNonEmpty(item.Name);

            var objectItem = item as ObjectHostItem;
            // Items of the SkipAtRuntime kind are not added as objects here and fall through to
            // the other checks.
            if (objectItem != null && !(objectItem is SkipAtRuntimeObjectHostItem))
            {
                engine.AddHostObject(name, flags, objectItem.Value);
                return;
            }

            var typeItem = item as TypeHostItem;
            if (typeItem != null)
            {
                // A type item whose info is neither kind falls through to the collection checks.
                if (AddTypeItem(engine, flags, typeItem.Type, name))
                    return;
            }

            var typeCollectionItem = item as TypeCollectionHostItem;
            if (typeCollectionItem != null)
            {
                var collection = new HostTypeCollection();
                AddTypeItems(collection, flags, typeCollectionItem);
                engine.AddHostObject(name, flags, collection);
            }

            var assemblyCollectionItem = item as AssemblyCollectionHostItem;
            if (assemblyCollectionItem != null)
            {
                // Assembly items with GlobalMembers share one collection, so that their namespaces
                // are merged rather than hiding each other.
                var collection = flags.HasFlag(HostItemFlags.GlobalMembers) ? globalAssemblyCollection : new HostTypeCollection();
                AddAssemblyItems(collection, flags, assemblyCollectionItem);
                engine.AddHostObject(name, flags, collection);
            }
        }

        private bool AddTypeItem(V8ScriptEngine engine, HostItemFlags flags, TypeInfoBase typeInfo, string name)
        {
            var typeInfoItem = typeInfo as TypeInfo;
            if (typeInfoItem != null)
            {
                engine.AddHostType(name, flags, typeInfoItem.Type);
                return true;
            }

            var typeNameInfoItem = typeInfo as TypeNameInfo;
            if (typeNameInfoItem != null)
            {
                engine.AddHostType(name, flags, typeNameInfoItem.TypeName);
                return true;
            }

            return false;
        }

        private void AddTypeItems(HostTypeCollection collection, HostItemFlags flags, TypeCollectionHostItem typeCollectionItem)
        {
            // Entries of any other type info kind are skipped silently.
            foreach (var type in typeCollectionItem.Types)
            {
                var typeInfoItem = type as TypeInfo;
                if (typeInfoItem != null)
                {
                    collection.AddType(typeInfoItem.Type);
                    continue;
                }

                var typeNameInfoItem = type as TypeNameInfo;
                if (typeNameInfoItem != null)
                {
                    collection.AddType(typeNameInfoItem.TypeName);
                    continue;
                }
            }
        }

        /// <summary>
        /// The flags are not applied to individual types; the caller applies them to the whole
        /// collection.
        /// </summary>
        private void AddAssemblyItems(HostTypeCollection collection, HostItemFlags flags, AssemblyCollectionHostItem assemblyCollectionItem)
        {
            // Names the assembly being added found free; ClearScript runs the filter while it adds,
            // so these are let in again for the assembly's other types of that name.
            var freeNames = new HashSet<string>();
            // Type deduplication filter (for deduplicating between all host items)
            Predicate<Type> deduplicationFilter = type =>
            {
                string typeName = type.FullName;
                // Drops the generic arity suffix so "List`1" is looked up as "List".
                int lastTickIndex = typeName.LastIndexOf('`');
                if (lastTickIndex >= 0)
                    typeName = typeName.Substring(0, lastTickIndex);

                string typeNamespaceName = string.Empty;
                int lastDotIndex = typeName.LastIndexOf('.');
                if (lastDotIndex >= 0)
                {
                    typeNamespaceName = typeName.Substring(0, lastDotIndex);
                    typeName = typeName.Substring(lastDotIndex + 1);
                }

                // A type with no namespace is looked up at the collection root; a missing
                // namespace node means no clash.
                var namespaceNode = string.IsNullOrWhiteSpace(typeNamespaceName) ? collection : collection.GetNamespaceNode(typeNamespaceName);
                // A type is added only when its name was not present before its assembly, so the
                // first assembly to supply a name wins.
                string fullName = typeNamespaceName + "." + typeName;
                return freeNames.Contains(fullName) || (!(namespaceNode?.ContainsKey(typeName) ?? false) && freeNames.Add(fullName));
            };

            foreach (var assemblyItem in assemblyCollectionItem.Assemblies)
            {
                freeNames.Clear();
                var assembly = assemblyItem as AssemblyCollectionHostItem.AssemblyInfo;
                if (assembly != null)
                {
                    collection.AddAssembly(assembly.Assembly,
                        type => deduplicationFilter(type) && assembly.Filter(type));
                    continue;
                }
                var assemblyName = assemblyItem as AssemblyCollectionHostItem.AssemblyNameInfo;
                if (assemblyName != null)
                {
                    collection.AddAssembly(assemblyName.AssemblyName,
                        type => deduplicationFilter(type) && assemblyName.Filter(type));
                    continue;
                }
            }
        }

        private string EnsureNameNonEmpty(string name)
        {
            if (!string.IsNullOrEmpty(name))
                return name;
            // A random name keeps unnamed items from overwriting each other in the engine.
            return "_" + Guid.NewGuid().ToString("N");
        }

        private HostItemFlags GetItemFlags(HostItemOptions options)
        {
            // HostItemOptions holds the HostItemFlags values, plus GenerateDescriptions, which
            // only the type definitions read.
            HostItemFlags flags = (HostItemFlags)(options & ~HostItemOptions.GenerateDescriptions);
            return flags;
        }
    }
}
