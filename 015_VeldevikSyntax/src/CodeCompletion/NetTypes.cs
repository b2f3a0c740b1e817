namespace Veldevik.Syntax.CodeCompletion
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides information about assemblies, types and namespaces.
    /// </summary>
    /// <remarks>Thread safe.</remarks>
    public class NetTypes
    {
        private static object typesLock = new object();

        private static HashSet<System.Reflection.Assembly> assemblies =
            new HashSet<System.Reflection.Assembly>();

        private static IDictionary<System.Reflection.Assembly, IList<System.Type>> assemblyTypes =
            new Dictionary<System.Reflection.Assembly, IList<System.Type>>();

        private static IDictionary<string, System.Type> types =
            new Dictionary<string, System.Type>();

        private static IDictionary<string, IList<System.Reflection.Assembly>> namespaces =
            new Dictionary<string, IList<System.Reflection.Assembly>>();

        private static IList<System.Type> globalTypes = new List<System.Type>();

        private static IDictionary<System.Type, IList<System.Reflection.Assembly>> forwardedTypes =
            new Dictionary<System.Type, IList<System.Reflection.Assembly>>();

        private static IDictionary<string, IList<System.Reflection.MethodInfo>> extensionMethods =
            new Dictionary<string, IList<System.Reflection.MethodInfo>>();

        /// <summary>
        /// Gets or sets a value indicating whether type lookup by name may ignore case
        /// when the lookup is not case sensitive. By default this property is false.
        /// </summary>
        public static bool AllowIgnoreCase { get; set; } = false;

        /// <summary>
        /// Gets a set of added assemblies.
        /// </summary>
        public static HashSet<System.Reflection.Assembly> Assemblies
        {
            get => assemblies;
        }

        /// <summary>
        /// Gets a dictionary with types of added assemblies.
        /// </summary>
        public static IDictionary<System.Reflection.Assembly,
            IList<System.Type>> AssemblyTypes
        {
            get => assemblyTypes;
        }

        /// <summary>
        /// Gets a dictionary with types of added assemblies.
        /// FullName is a key.
        /// </summary>
        public static IDictionary<string, System.Type> Types
        {
            get => types;
        }

        /// <summary>
        /// Gets types marked as Global.
        /// Usually only System assembly defines global types.
        /// </summary>
        public static IList<System.Type> GlobalTypes
        {
            get => globalTypes;
        }

        /// <summary>
        /// Gets types marked as TypeForwardedToAttribute.
        /// Key: original type, value: assemblies with forwarded type.
        /// </summary>
        public static IDictionary<System.Type,
            IList<System.Reflection.Assembly>> ForwardedTypes
        {
            get => forwardedTypes;
        }

        /// <summary>
        /// Gets methods marked with ExtensionAttribute.
        /// Key: type.Name, value: list of extension methods.
        /// </summary>
        public static IDictionary<string,
            IList<System.Reflection.MethodInfo>> ExtensionMethods
        {
            get => extensionMethods;
        }

        /// <summary>
        /// Gets a dictionary with namespaces of the environment.
        /// Key: namespace, value: list of assemblies with this namespace.
        /// </summary>
        public static IDictionary<string,
            IList<System.Reflection.Assembly>> Namespaces
        {
            get => namespaces;
        }

        /// <summary>
        /// Determines whether specified method marked with ExtensionAttribute.
        /// </summary>
        public static bool IsExtensionMethod(System.Reflection.MethodInfo method)
        {
            // GetCustomAttributes can throw for methods whose attribute types cannot be loaded.
            // Such a method is treated as not an extension method.
            System.Collections.Generic.IList<System.Reflection.CustomAttributeData> list = null;
            try
            {
                list = System.Reflection.CustomAttributeData.GetCustomAttributes(method);
            }
            catch
            {
            }

            if (list != null)
            {
                foreach (var i in list)
                {
                    if (i != null)
                    {
                        // The attribute is matched by simple name, not by type identity, so an
                        // ExtensionAttribute from any assembly or namespace counts. Constructor
                        // and named argument types are checked as well.
                        var type = i.Constructor.DeclaringType;
                        if (type != null && type.Name == "ExtensionAttribute")
                        {
                            return true;
                        }

                        foreach (var p in i.ConstructorArguments)
                        {
                            type = p.ArgumentType;
                            if (type != null && type.Name == "ExtensionAttribute")
                            {
                                return true;
                            }
                        }

                        foreach (var j in i.NamedArguments)
                        {
                            type = j.TypedValue.ArgumentType;
                            if (type != null && type.Name == "ExtensionAttribute")
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified type is forwarded type and assemblies for it.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <returns>Assemblies for the type.</returns>
        public static bool IsForwardedType(System.Type type,
            out IList<System.Reflection.Assembly> assemblies)
        {
            // Unlike most members, this does not take the lock. A null type makes Dictionary
            // throw.
            if (forwardedTypes.TryGetValue(type, out assemblies))
			{
			    return true;
			}

			return false;
        }

        /// <summary>
        /// Gets the type by name.
        /// </summary>
        /// <param name="name">A name of the type.</param>
        /// <param name="assemblies">A set of assemblies where type should be looked for.</param>
        /// <param name="caseSensitive"> Indicates whether case should be taken into account.</param>
        /// <returns> The type, or null if not found.</returns>
        /// <remarks>Thread safe method</remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "We don't want to interrupt other types lookup.")]
        public static object GetTypeByName(
            string name,
            HashSet<System.Reflection.Assembly> assemblies,
            bool caseSensitive)
        {
            // Every lookup takes the one static lock, so the class caches are read consistently
            // with AddAssembly and RemoveAssembly. Collections returned by the other getters are
            // the live lists and are read outside the lock.
            lock (typesLock)
            {
                System.Type result = null;

                // The cache is keyed by GetGenericName, so a generic type is found under its
                // backtick-free name with "<>" appended. A hit is final: if it is outside the
                // requested assemblies and not forwarded into one of them, null is returned and
                // Type.GetType is never tried.
                if (types.TryGetValue(name, out System.Type res))
                {
                    result = res;
                    if (assemblies == null)
                    {
                        return result;
                    }

                    if (assemblies.Contains(result.Assembly))
                    {
                        return result;
                    }

                    // A type forwarded into one of the requested assemblies still counts as
                    // visible even though its defining assembly is not in the set.
                    if (IsForwardedType(result, out IList<System.Reflection.Assembly> rasms))
                    {
                        var first = rasms.Intersect(assemblies);
                        if (first != null && first.Any())
                        {
                            return result;
                        }
                    }

                    return null; // done by map
                }

                try
                {
                    // Type.GetType with throwOnError false still throws for some malformed names,
                    // so the outer catch turns those into a null result instead of ending the
                    // lookup.
                    result = System.Type.GetType(name, false, false);
                    // The case-insensitive retry runs only when the caller asks for it and
                    // AllowIgnoreCase is set, so by default a name that differs only in case is
                    // not found.
                    if (!caseSensitive && result == null && AllowIgnoreCase)
                    {
                        try
                        {
                            result = System.Type.GetType(name, false, true);
                        }
                        catch
                        {
                            // ignored
                        }
                    }

                    if (result == null && assemblies != null)
                    {
                        // The set is copied with ToArray because the per-assembly lookup runs
                        // while the caller may still hold the set. The first assembly that
                        // resolves the name wins, and HashSet order is not defined.
                        foreach (var assembly in assemblies.ToArray())
                        {
                            // This calls the protected overload, which also retries the name with
                            // the last dot replaced by a plus sign, so nested types are found.
                            result = GetTypeByName(name, assembly, caseSensitive);
                            if (result != null)
                            {
                                break;
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the list of assemblies for the given namespace.
        /// </summary>
        /// <param name="nspace">Namespace.</param>
        /// <returns>List of assemblies.</returns>
        /// <remarks>Thread safe method.</remarks>
        public static IList<System.Reflection.Assembly> GetAssemblies(string nspace)
        {
            lock (typesLock)
            {
                if (namespaces.TryGetValue(nspace, out IList<System.Reflection.Assembly> res))
                {
                    return res;
                }
            }

            return new System.Collections.Generic.List<System.Reflection.Assembly>();
        }

        /// <summary>
        /// Gets a list of extension methods for the given type name.
        /// </summary>
        /// <param name="typeName">Type name.</param>
        /// <returns>List of extension methods.</returns>
        /// <remarks>Thread safe method.</remarks>
        public static IList<System.Reflection.MethodInfo> GetExtensionMethods(
            string typeName)
        {
            lock (typesLock)
            {
                if (ExtensionMethods.TryGetValue(typeName, out IList<System.Reflection.MethodInfo> res))
                {
                    return res;
                }
            }

            return new System.Collections.Generic.List<System.Reflection.MethodInfo>();
        }

        /// <summary>
        /// Gets a list of types for the given assembly (includes forwarded).
        /// </summary>
        /// <param name="assembly">Assembly.</param>
        /// <returns>List of types.</returns>
        /// <remarks>Thread safe method.</remarks>
        public static IList<System.Type> GetTypes(System.Reflection.Assembly assembly)
        {
            lock (typesLock)
            {
                if (assemblyTypes.TryGetValue(assembly, out IList<System.Type> res))
                {
                    return res;
                }
            }

            return new System.Collections.Generic.List<System.Type>();
        }

        /// <summary>
        /// Gets namespaces in the specified assemblies.
        /// </summary>
        /// <param name="assemblies">Assemblies.</param>
        /// <returns>Namespaces.</returns>
        /// <remarks>Thread safe method.</remarks>
        public static IList<string> GetNamespaces(IList<System.Reflection.Assembly> assemblies)
        {
            lock (typesLock)
            {
                // A namespace is added at most once, as soon as any requested assembly contains
                // it. A null assemblies list throws.
                IList<string> result = new System.Collections.Generic.List<string>();
                foreach (var name in namespaces.Keys)
                {
                    IList<System.Reflection.Assembly> lasms
                        = new System.Collections.Generic.List<System.Reflection.Assembly>();
                    if (namespaces.TryGetValue(name, out lasms))
                    {
                        foreach (var assembly in assemblies)
                        {
                            if (lasms.Contains(assembly))
                            {
                                result.Add(name);
                                break;
                            }
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the list of global types.
        /// </summary>
        /// <param name="types">List where to store types.</param>
        /// <param name="nspace">Namespace.</param>
        /// <param name="caseSensitive">Indicates whether case should be taken into account.</param>
        /// <returns>Number of types in the list.</returns>
        /// <remarks>Thread safe method.</remarks>
        public static int GetGlobalTypes(IList<System.Type> types, string nspace, bool caseSensitive)
        {
            lock (typesLock)
            {
                // The caller's list is cleared first, so it holds only this call's matches. The
                // namespace is compared ordinally, with case ignored when caseSensitive is false.
                types.Clear();
                foreach (var type in globalTypes)
                {
                    if (string.Compare(type.Namespace, nspace, !caseSensitive) == 0)
                    {
                        types.Add(type);
                    }
                }

                return types.Count;
            }
        }

        /// <summary>
        /// Adds type to the list of types.
        /// </summary>
        /// <param name="type">Type to add.</param>
        /// <param name="global">Indicates whether type is global.</param>
        /// <remarks>Thread safe method.</remarks>
        public static void AddType(System.Type type, bool global)
        {
            lock (typesLock)
            {
                // Adding overwrites: two types with the same generic name, such as List`1 and
                // List`2 (both "System.Collections.Generic.List<>"), share one slot, and the last
                // one added wins.
                types[GetGenericName(type)] = type;
                if (global)
                {
                    if (!globalTypes.Contains(type))
                    {
                        globalTypes.Add(type);
                    }
                }

                // Only sealed, non-generic, top-level classes are scanned, because C# declares
                // extension methods only in static classes, and static classes are sealed.
                if (Veldevik.Syntax.Parsers.Advanced.SyntaxParserConsts.UseExtensionMethods
                    && type.IsSealed && !type.IsGenericType && !type.IsNested)
                {
                    foreach (var method in type.GetMethods(
                        System.Reflection.BindingFlags.Static
                        | System.Reflection.BindingFlags.Public
                        | System.Reflection.BindingFlags.NonPublic))
                    {
                        if (IsExtensionMethod(method))
                        {
                            var ps = method.GetParameters();
                            if (ps.Length > 0)
                            {
                                var extented = ps[0].ParameterType;
                                if (extented != null)
                                {
                                    // Extension methods are grouped by the simple Name of the
                                    // first parameter type, so types with the same name in
                                    // different namespaces share one list. Generic names keep
                                    // their backtick, such as "IEnumerable`1".
                                    if (!extensionMethods.TryGetValue(
                                        extented.Name,
                                        out IList<System.Reflection.MethodInfo> methods))
                                    {
                                        methods =
                                        new System.Collections.Generic.List<System.Reflection.MethodInfo>();
                                        extensionMethods.Add(
                                            extented.Name,
                                            methods);
                                    }

                                    // A type added again, e.g. forwarded by a facade, does not
                                    // list its methods twice; RemoveType drops them.
                                    if (!methods.Contains(method))
                                    {
                                        methods.Add(method);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the forwarded type to the list of forwarded types.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <param name="assembly">Assembly with forwarded type.</param>
        public static void AddForwardedType(System.Type type, System.Reflection.Assembly assembly)
        {
            // No lock is taken here. The only shown caller, AddAssembly, already holds typesLock.
            if (!forwardedTypes.TryGetValue(type, out IList<System.Reflection.Assembly> list))
            {
                list = new System.Collections.Generic.List<System.Reflection.Assembly>();
                forwardedTypes.Add(type, list);
            }

            if (!list.Contains(assembly))
            {
                list.Add(assembly);
            }
        }

        /// <summary>
        /// Removes the type from the list of types.
        /// </summary>
        /// <param name="type">Type to remove.</param>
        /// <remarks>Thread safe method.</remarks>
        public static void RemoveType(System.Type type)
        {
            lock (typesLock)
            {
                var name = GetGenericName(type);
                // Types are removed by generic name, which can also remove a different type that
                // shares that name.
                if (types.ContainsKey(name))
                {
                    types.Remove(name);
                }

                if (forwardedTypes.ContainsKey(type))
                {
                    forwardedTypes.Remove(type);
                }

                if (globalTypes.Contains(type))
                {
                    globalTypes.Remove(type);
                }

                foreach (var methods in extensionMethods.Values)
                {
                    foreach (var method in methods.Where(x => x.DeclaringType == type).ToList())
                    {
                        methods.Remove(method);
                    }
                }
            }
        }

        /// <summary>
        /// Adds namespace to the list of namespaces.
        /// </summary>
        /// <param name="nspace">Namespace.</param>
        /// <param name="assembly">Assembly corresponding to the namespace.</param>
        /// <remarks>Thread safe method.</remarks>
        public static void AddNamespace(
            string nspace,
            System.Reflection.Assembly assembly)
        {
            lock (typesLock)
            {
                if (!namespaces.TryGetValue(nspace, out IList<System.Reflection.Assembly> list))
                {
                    list = new System.Collections.Generic.List<System.Reflection.Assembly>();
                    namespaces.Add(nspace, list);
                }

                if (!list.Contains(assembly))
                {
                    list.Add(assembly);
                }
            }
        }

        /// <summary>
        /// Removes namespace from the list of namespaces (if no more with this name).
        /// </summary>
        /// <param name="nspace">Namespace.</param>
        /// <param name="assembly">Assembly corresponding to the namespace.</param>
        /// <remarks>Thread safe method.</remarks>
        public static void RemoveNamespace(string nspace, System.Reflection.Assembly assembly)
        {
            lock (typesLock)
            {
                if (namespaces.TryGetValue(nspace, out IList<System.Reflection.Assembly> list))
                {
                    if (list.Contains(assembly))
                    {
                        list.Remove(assembly);
                    }

                    // The namespace key is dropped once its last assembly is gone, so
                    // GetNamespaces never reports an empty namespace.
                    if (list.Count == 0)
                    {
                        namespaces.Remove(nspace);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether type is special.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <returns>True if type is special, otherwise false.</returns>
        /// <remarks>Thread safe method.</remarks>
        public static bool IsSpecialType(System.Type type)
        {
            // Microsoft.Win32.SafeHandles.SafeFileHandleM | <PrivateImplementationDetails>
            return type.IsSpecialName
                || type.IsNotPublic
                || type.IsNestedPublic
                || type.IsNestedPrivate
                || type.IsNestedAssembly
                || type.IsNestedFamily
                || type.IsNestedFamANDAssem
                || type.Name.StartsWith("$$")
                || type.Name.StartsWith("<")
                || type.Name.StartsWith("__");
        }

        /// <summary>
        /// Adds the assembly.
        /// </summary>
        /// <param name="assembly">Assembly.</param>
        /// <remarks>Thread safe method.</remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "We don't want to interrupt code.")]
        public static void AddAssembly(System.Reflection.Assembly assembly)
        {
            // Types that AddType records are also listed in asmTypes and registered by namespace.
            // With isForward set, they are recorded as forwarded into the assembly being added.
            void AddTypes(System.Type[] types, IList<System.Type> asmTypes,
                bool isForward = false)
            {
                if (types != null)
                {
                    foreach (var t in types)
                    {
                        if (t != null)
                        {
                            var type = t;
                            if (!IsSpecialType(type))
                            {
                                AddType(type, false);
                                if (isForward)
                                {
                                    AddForwardedType(t, assembly);
                                }

                                asmTypes.Add(type);
                                if (type.Namespace != null && type.Namespace != string.Empty)
                                {
                                    AddNamespace(type.Namespace, assembly);
                                }
                            }
                        }
                    }
                }
            }

            lock (typesLock)
            {
                // The assembly is marked as added before its types are read, so an assembly whose
                // types fail to load stays in the set without an AssemblyTypes entry, and it is
                // not retried.
                if (!assemblies.Contains(assembly))
                {
                    assemblies.Add(assembly);
                    try
                    {
                        var Types = Veldevik.Common.AssemblyUtilities.GetTypes(assembly);
                        var forwardedTypes = Veldevik.Common.AssemblyUtilities.GetForwardedTypes(assembly);
                        if (Veldevik.Common.Utilities.HasItems(Types)
                            || Veldevik.Common.Utilities.HasItems(forwardedTypes))
                        {
                            IList<System.Type> asmTypes = new List<System.Type>();
                            // Defined types go first and forwarded types second. For equal generic
                            // names, the forwarded entry is the one kept in Types.
                            AddTypes(Types, asmTypes);
                            AddTypes(forwardedTypes, asmTypes, true);
                            // An assembly with no types and no forwarded types gets no entry, so
                            // GetTypes returns a new empty list for it.
                            assemblyTypes[assembly] = asmTypes;
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
        }

        /// <summary>
        /// Removes the assembly.
        /// </summary>
        /// <param name="assembly">Assembly.</param>
        /// <remarks>Thread safe method.</remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "We don't want to interrupt code.")]
        public static void RemoveAssembly(System.Reflection.Assembly assembly)
        {
            void RemoveTypes(System.Type[] types, System.Reflection.Assembly y)
            {
                if (types != null)
                {
                    foreach (var type in types)
                    {
                        // The filter here differs from IsSpecialType, so types skipped when added
                        // may be removed by name, and types added may be skipped here if their
                        // name starts with "_".
                        if (type != null && !type.IsSpecialName && !type.Name.StartsWith("_"))
                        {
                            RemoveType(type);
                            if (type.Namespace != null && type.Namespace != string.Empty)
                            {
                                RemoveNamespace(type.Namespace, y);
                            }
                        }
                    }
                }
            }

            // Local functions reached from here call RemoveType and RemoveNamespace, which take
            // typesLock again. That works because Monitor locks are reentrant on the same thread.
            lock (typesLock)
            {
                if (assemblies.Contains(assembly))
                {
                    try
                    {
                        RemoveTypes(Veldevik.Common.AssemblyUtilities.GetTypes(assembly), assembly);
                        RemoveTypes(Veldevik.Common.AssemblyUtilities.GetForwardedTypes(assembly), assembly);
                    }
                    catch
                    {
                        // ignored
                    }

                    // The assembly is dropped even when reading its types threw, so some of its
                    // types and namespaces may remain cached.
                    assemblies.Remove(assembly);
                    assemblyTypes.Remove(assembly);
                }
            }
        }

        /// <summary>
        /// Gets the shortened version of the name.
        /// </summary>
        protected static string GetGenericName(System.Type type)
        {
            string text = type.FullName;
            if (type.IsGenericType)
            {
                // Example: "System.Collections.Generic.Dictionary`2[[...]]" becomes
                // "System.Collections.Generic.Dictionary<>", so closed and open forms map to the
                // same key. FullName is null for generic parameters, which would throw here.
                int num = text.IndexOf('`');
                if (num >= 0)
                {
                    text = text.Substring(0, num) + "<>";
                }
            }

            return text;
        }

        /// <summary>
        /// Gets the type by name.
        /// </summary>
        /// <param name="name">A name of the type.</param>
        /// <param name="assembly">Assembly.</param>
        /// <param name="caseSensitive">Indicates whether case should be taken into account.</param>
        /// <returns> The type, or null if not found.</returns>
        protected static System.Type GetTypeByName(
            string name, System.Reflection.Assembly assembly, bool caseSensitive)
        {
            System.Type AssemblyGetType(string y)
            {
                // A null assembly yields null instead of throwing, so the public lookup can pass
                // any element of its set.
                if (assembly == null)
                {
                    return null;
                }

                var t = assembly.GetType(y, false, false);
                if (!caseSensitive && t == null && AllowIgnoreCase)
                {
                    try
                    {
                        t = assembly.GetType(y, false, true);
                    }
                    catch
                    {
                        // ignored
                    }
                }

                return t;
            }

            var res = AssemblyGetType(name);
            if (res != null)
            {
                return res;
            }

            // inner types.
            int i = name.LastIndexOf(".");
            if (i >= 0)
            {
                name = name.Substring(0, i) + "+" + name.Substring(i + 1);
                res = AssemblyGetType(name);
            }

            return res;
        }
    }
}
