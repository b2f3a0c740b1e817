using System;
using System.IO;
using System.Linq;
using Microsoft.ClearScript.V8;
using Veldevik.Common.TypeScript.Compiler;
using Veldevik.Common.TypeScript.HostObjects;
using Veldevik.Common.TypeScript.Types;

namespace Veldevik.Common.TypeScript
{
    /// <summary>
    /// The TypeScript language service of a project, run by the parser bundle in a V8 engine: it
    /// holds the project's documents and reports their diagnostics. Type definitions come through a
    /// <see cref="TypeDefinitionsLoader"/> on the project's current host items.
    /// </summary>
    public class V8Parser : IDisposable
    {
        private readonly ITypeScriptProject project;
        private readonly Func<HostItemsConfiguration> getHostItemsConfiguration;
        private V8ScriptEngine? engine;
        private dynamic? service;

        public V8Parser(ITypeScriptProject project, Func<HostItemsConfiguration> getHostItemsConfiguration)
        {
            this.project = project;
            this.getHostItemsConfiguration = getHostItemsConfiguration;
        }

        private dynamic Service
        {
            get
            {
                if (service == null)
                {
                    engine = ParserBundleLoader.Load();
                    engine.AddHostType(typeof(File));
                    service = engine.Script.vdv.service(CreateLoader());
                }

                return service!;
            }
        }

        public void ReplaceDocument(string fileName, string text) => Service.replace(fileName, text);

        public void RemoveDocument(string fileName) => Service.remove(fileName);

        /// <summary>
        /// Reads the host items again, and with them every document.
        /// </summary>
        public void ReparseAllDocuments() => Service.reparse(CreateLoader());

        public Diagnostic[] GetDiagnostics(string fileName)
            => TsCompilationDiagnosticsService.ProcessTypeCheckErrors((object)Service.diagnostics(fileName)).ToArray();

        public void Dispose()
        {
            engine?.Dispose();
            engine = null;
            service = null;
        }

        private TypeDefinitionsLoader CreateLoader() => new(project, getHostItemsConfiguration());
    }
}
