using System;
using System.IO;
using Microsoft.ClearScript.V8;
using Veldevik.Common.TypeScript;
using Veldevik.Common.TypeScript.Compiler;
using Veldevik.Common.TypeScript.HostObjects;
using Veldevik.Scripter.TypeScript.SourcesLoader;

namespace Veldevik.Scripter.TypeScript
{
    /// <summary>
    /// The TypeScript compiler of the parser bundle, in its own V8 engine. Source files are read
    /// through the file loader, type definitions through a <see cref="TypeDefinitionsLoader"/>.
    /// </summary>
    internal class TsCompiler : IDisposable
    {
        private readonly V8ScriptEngine engine;
        private readonly dynamic compiler;

        public TsCompiler(
            ITypeDefinitionsLocator typeDefinitionsLocator,
            HostItemsConfiguration hostItemsConfiguration,
            IScriptFileLoader fileLoader)
        {
            engine = ParserBundleLoader.Load();
            engine.AddHostType(typeof(File));
            engine.AddHostType(typeof(Path));
            compiler = engine.Script.vdv.compiler(
                new TypeDefinitionsLoader(typeDefinitionsLocator, hostItemsConfiguration),
                fileLoader);
        }

        /// <summary>
        /// Type checks the files together; returns the script array of their diagnostics.
        /// </summary>
        public object CheckErrors(string[] allFiles, string targetDirectoryPath)
            => compiler.check(allFiles, targetDirectoryPath);

        /// <summary>
        /// Writes the file's .js and .js.map into the target folder.
        /// </summary>
        public void Compile(string file, string targetDirectoryPath) => compiler.emit(file, targetDirectoryPath);

        public void Dispose() => engine.Dispose();
    }
}
