using System;
using System.Linq;
using System.Linq.Expressions;
using System.Dynamic;

using Microsoft.ClearScript.V8;

namespace Veldevik.Common.TypeScript
{
    /// <summary>
    /// Defines methods that provide <see cref="TypeScript"/> support.
    /// </summary>
    public class TypeScriptConsts
    {
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public TypeScriptConsts()
        {
        }
    }
    /// <summary>
    /// Defines minimal project environment. This project file will be slow to load,
    /// but fast to operate. But it has a minimal set of TypeScript types, thus
    /// when TypeScript service requires these types it will generate error "couldn't find symbol...".
    /// However, if you have your own project environment, you can inherit this project and load
    /// your own type definitions and assemblies, as with <see cref="TypeScriptProject"/>.
    /// </summary>
    public class TypeScriptMiniProject: TypeScriptProject
    {
        /// <summary>
        /// Specifies parameters for <see cref="TypeScriptMiniProject"/> environment that loads a minimum
        /// of TypeScript "d.ts" libraries. This places limitations on type checking in the <see cref="TypeScript"/> services.
        /// That is, when a project uses special types or regular JS types, then "couldn't find symbol.." errors will be reported.
        /// </summary>
        public static readonly ConfigurationParams? DefaultConfigurationParams
            = new ConfigurationParams
            {
                AddSystemAssemblies = false,
                LoadUserTypeDefinitions = false,
                AutoGenerateTypeDefinitions = false,
            };

        /// <summary>
        /// Initializes a new instance that uses <see cref="TypeScriptMiniProject.DefaultConfigurationParams"/>.
        /// </summary>
        public TypeScriptMiniProject()
            :base(DefaultConfigurationParams)
        {   }

        /// <summary>
        /// Initializes a new instance using the specified configuration parameters.
        /// </summary>
        /// <param name="configurationParams">Configuration parameters.</param>
        public TypeScriptMiniProject(ConfigurationParams configurationParams)
            : base(configurationParams)
        {   }
    }

    /// <summary>
    /// Defines some utility methods.
    /// </summary>
    public static class TypeScriptUtilities
    {
        /// <summary>
        /// Diagnoses the specified object.
        /// </summary>
        /// <param name="engine">The engine.</param>
        /// <param name="node">The node.</param>
        public static void Diagnose(V8ScriptEngine engine, object? node)
        {
            // Prints only the CLR type; the script results below are evaluated but never printed
            // or returned.
            Console.WriteLine("CLR runtime type: " + (node == null ? "null" : node.GetType().FullName));
            // Exposes the object to script under the global name _tmp, which stays defined after
            // this method returns and is replaced by the next call.
            engine.Script._tmp = node!; // this sets a JS variable in the current global scope
            try
            {
                // Each probe has its own try block so one failing expression does not stop the
                // later probes.
                engine.Evaluate("Object.keys(_tmp)"); // [] — no own keys!
            }
            catch (Exception ex) { }
            try
            {
                engine.Evaluate("Object.getOwnPropertyNames(_tmp)"); // [] — no own props!
            }
            catch (Exception ex) { }

            try
            {
                // The 'in' check reports a property reachable through the host object even when it
                // is not an own property.
                engine.Evaluate("'lineIndex' in _tmp");
            }
            catch (Exception ex) { }
            try
            {
                engine.Evaluate("Object.getOwnPropertyDescriptor(_tmp, 'lineIndex')"); // undefined — no such own property
            }
            catch (Exception ex) { }
            try
            { 
                // Indexed access reads the value through the host object, unlike the own-property
                // queries above.
                engine.Evaluate("_tmp['lineIndex']"); // the value, works from JS
            }
            catch (Exception ex) { }

            // Dynamic member names are gathered only for objects that supply their own meta
            // object; other objects skip this step.
            if (node is IDynamicMetaObjectProvider dynamicNode)
            {
                // The list is built for inspection only and is not used afterwards.
                var names = dynamicNode.GetMetaObject(Expression.Constant(node))
                           .GetDynamicMemberNames() // the CLR's view of "public" members
                           .ToList(); // likely [] again — delegates/events/indexers aren't listed
            }
        }
    }
}
