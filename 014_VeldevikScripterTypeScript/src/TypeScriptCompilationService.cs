using Veldevik.Common;
using Veldevik.Common.TypeScript;
using Veldevik.Common.TypeScript.Compiler;
using Veldevik.Common.TypeScript.HostObjects;
using Veldevik.Common.TypeScript.Types;
using Veldevik.Scripter.TypeScript.SourceMaps;
using Veldevik.Scripter.TypeScript.SourcesLoader;
using SourcemapToolkit.SourcemapParser;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Veldevik.Scripter.TypeScript
{
    /// <summary>
    /// Compiles TypeScript files into JavaScript files.
    /// </summary>
    /// <remarks>
    /// <para>
    /// To perform the compilation, invoke the Compile method and specify the script source.
    /// </para>
    /// </remarks>
    internal class TypeScriptCompilationService : IDisposable
    {
        /// <summary>
        /// Created inline rather than injected, so the timestamp checks always use the file system.
        /// </summary>
        private ICompilationTargetService compilationTargetService =
            new CompilationTargetService();
        private readonly ITypeDefinitionsLocator typeDefinitionsLocator;

        /// <summary>
        /// The file loader to use to load the TypeScript source files.
        /// </summary>
        private readonly IScriptFileLoader fileLoader;

        /// <summary>
        /// Created lazily on the first file that needs compiling and reused for the life of the
        /// service; released in Dispose.
        /// </summary>
        private TsCompiler compiler;

        /// <summary>
        /// Initializes a new class of type <see cref="TypeScriptCompilationService"/>.
        /// </summary>
        /// <param name="typeDefinitionsLocator">
        /// Defines what TypeScript file should be included by default for definitions of host types.
        /// </param>
        /// <param name="fileLoader">
        /// The file loader to use for compiling the scripts.
        /// If the script being compiled specifies 'file' as its start-up source, the file will be loaded using
        /// the specified file loader.
        /// </param>
        public TypeScriptCompilationService(
            ITypeDefinitionsLocator typeDefinitionsLocator,
            IScriptFileLoader fileLoader)
        {
            this.typeDefinitionsLocator = typeDefinitionsLocator;
            this.fileLoader = fileLoader;
        }

        /// <summary>
        /// Compiles the TypeScript script from the specified source into JavaScript.
        /// The script files will be output to the specified output directory.
        /// </summary>
        /// <param name="source">
        /// The source of the TypeScript.
        /// </param>
        /// <param name="hostItemsConfiguration">
        /// Additional host items to allow for compilation.
        /// </param>
        /// <param name="systemSupportCode">
        /// A JavaScript code to write out to the output path and include in the final compiled file
        /// as well as the other included scripts.
        /// </param>
        /// <param name="outputDirectoryPath">
        /// The output path to write out the TypeScript and JavaScript files.
        /// </param>
        /// <param name="skipUpToDateCheck">
        /// Indicates if the up to date check should be skipped.
        /// </param>
        public Result Compile(
            IScriptSource source,
            HostItemsConfiguration hostItemsConfiguration,
            SystemSupportCode systemSupportCode,
            string outputDirectoryPath,
            bool skipUpToDateCheck)
        {
            // The support code and generated scripts are written here before anything else, so the
            // directory must exist first.
            if (!Directory.Exists(outputDirectoryPath))
                Directory.CreateDirectory(outputDirectoryPath);

            var files = new List<string>();

            // The support code file is always first in the list; AreFilesUpToDate below relies on
            // that position.
            if (systemSupportCode != null)
                files.Add(PrepareFromSystemSupportCode(systemSupportCode, outputDirectoryPath));

            // Checked in a fixed priority: an expression wins over code, code over a project, a
            // project over a file.
            if (source.HasExpression)
                files.Add(PrepareFromExpression(source, outputDirectoryPath));
            else if (source.HasScriptCode)
                files.Add(PrepareFromScriptCode(source, outputDirectoryPath));
            else if (source.HasProject)
                files.AddRange(PrepareFromScriptFiles(source, outputDirectoryPath));
            else if (source.HasScriptFile)
            {
                // Several files are compiled as a set; a single file goes through its own path.
                if (source.Files.Count > 1)
                    files.AddRange(PrepareFromScriptFiles(source, outputDirectoryPath));
                else
                    files.Add(PrepareFromScriptFile(source, outputDirectoryPath));
            }
            else
            {
                throw new InvalidOperationException("Script source has no script defined.");
            }

            // The up to date shortcut needs support code, since it takes the first file as that
            // code; without it every call recompiles.
            if (systemSupportCode != null && !skipUpToDateCheck)
            {
                if (AreFilesUpToDate(
                    systemSupportCode.Code,
                    files.First(),
                    files.Skip(1).ToArray(),
                    outputDirectoryPath,
                    out var upToDateResult))
                {
                    return upToDateResult;
                }
            }

            return this.CompileFiles(files, hostItemsConfiguration, outputDirectoryPath);
        }

        public void Dispose()
        {
            Utilities.Dispose(ref compiler);
        }

        /// <summary>
        /// Written only when its text changed, so that the up to date check sees a change by the
        /// file's timestamp.
        /// </summary>
        private static string PrepareFromSystemSupportCode(SystemSupportCode systemSupportCode, string outputDirectoryPath)
        {
            string path = Path.Combine(outputDirectoryPath, systemSupportCode.DocumentName);
            if (!File.Exists(path) || File.ReadAllText(path) != systemSupportCode.Code)
                File.WriteAllText(path, systemSupportCode.Code);
            return path;
        }

        private static string PrepareFromScriptCode(IScriptSource source, string outputDirectoryPath)
        {
            string scriptFileName;
            // The given ScriptFile only supplies the name; the content always comes from
            // ScriptCode.
            if (source.Language == ScriptSourceLanguage.TypeScript)
            {
                scriptFileName = source.ScriptFile;
                scriptFileName = !string.IsNullOrEmpty(scriptFileName)
                    ? Path.GetFileName(scriptFileName)
                    : "ScriptCode.ts";
                // Note we must append a '.ts' at the end here because the Typescript compiler requires the file to have the '.ts'
                // extension otherwise it fails.
                string scriptCodePath = Path.ChangeExtension(Path.Combine(outputDirectoryPath, scriptFileName), ".ts");
                File.WriteAllText(scriptCodePath, source.ScriptCode);
                return scriptCodePath;
            }

            scriptFileName = source.ScriptFile;
            scriptFileName = !string.IsNullOrEmpty(scriptFileName)
                    ? Path.GetFileName(scriptFileName)
                    : "ScriptCode.js";
            // Note we must append a '.js' at the end here because the Typescript compiler requires the file to have the '.js'
            // extension otherwise it loads the .d.ts file instead.
            string scriptPath = Path.ChangeExtension(Path.Combine(outputDirectoryPath, scriptFileName), ".js");
            File.WriteAllText(scriptPath, source.ScriptCode);
            return scriptPath;
        }

        private static string PrepareFromExpression(IScriptSource source, string outputDirectoryPath)
        {
            // The expression is wrapped into an Evaluate function so the host can call it for the
            // value; the TypeScript form also references clr.d.ts for host type definitions.
            if (source.Language == ScriptSourceLanguage.TypeScript)
            {
                string scriptCodePath = Path.Combine(outputDirectoryPath, "ScriptExpression.ts");
                string scriptCode = "///<reference path=\"clr.d.ts\" />\n" +
                    "function Evaluate() { return " + source.Expression + "; }";
                File.WriteAllText(scriptCodePath, scriptCode);
                return scriptCodePath;
            }

            var scriptPath = Path.Combine(outputDirectoryPath, "ScriptExpression.js");
            string script = "function Evaluate() { return " + source.Expression + "; }";
            File.WriteAllText(scriptPath, script);
            return scriptPath;
        }

        private static string PrepareFromScriptFile(IScriptSource source, string outputDirectoryPath)
        {
            return source.ScriptFile;
        }

        private static IEnumerable<string> PrepareFromScriptFiles(IScriptSource source, string outputDirectoryPath)
        {
            return source.Files;
        }

        /// <summary>
        /// Returns null when no map path is given or the map file is missing.
        /// </summary>
        private static SourceMap LoadSourceMap(string jsFilePath, string mapFilePath)
        {
            SourceMap sourceMap = null;
            if (mapFilePath != null && File.Exists(mapFilePath))
            {
                using (var reader = new StreamReader(mapFilePath))
                {
                    var parseSourceMap = new SourceMapParser(false);
                    sourceMap = new SourceMap(jsFilePath, parseSourceMap.ParseSourceMap(reader));
                }
            }
            return sourceMap;
        }

        private static ScriptCompilationDiagnosticKind MakeKind(DiagnosticCategory category)
        {
            switch (category)
            {
                case DiagnosticCategory.Error:
                    return ScriptCompilationDiagnosticKind.Error;
                case DiagnosticCategory.Message:
                    return ScriptCompilationDiagnosticKind.Information;
                case DiagnosticCategory.Warning:
                    return ScriptCompilationDiagnosticKind.Warning;
                // Any category outside error, message and warning throws rather than being
                // reported under a guessed kind.
                default:
                    throw new Exception();
            }
        }

        private static ScriptCompilationDiagnostic MakeScriptDiagnostic(Veldevik.Common.TypeScript.Types.Diagnostic d)
        {
            // The compiler reports forward slashes; they are turned into the platform's separator
            // for the reported file name.
            string fileName = d.FilePath == null ? null : d.FilePath.Replace('/', Path.DirectorySeparatorChar);
            return new ScriptCompilationDiagnostic
            {
                Code = d.Code.ToString(),
                Kind = MakeKind(d.Category),
                Message = d.Message,
                Line = d.LineIndex ?? 0,
                Column = d.ColumnIndex ?? 0,
                FileName = fileName,
                InSource = !string.IsNullOrEmpty(fileName)
            };
        }

        private static CompiledFile CreateCompiledFile(TargetFileInfo target)
        {
            var result = new CompiledFile(
                target.InputFilePath,
                target.OutputFilePath,
                LoadSourceMap(target.OutputFilePath, target.SourceMapPath));
            return result;
        }

        /// <summary>
        /// Indicates whether the specified files are up to date with respect to their compiled target files.
        /// If this method returns true, you can skip compilation.
        /// </summary>
        /// <param name="systemSupportCodeText">
        /// The system support code text to compare.
        /// </param>
        /// <param name="systemSupportCodeOutputFileName">
        /// The path of the written system support code file.
        /// </param>
        /// <param name="sourceFilePaths">
        /// The list of main files to compare.
        /// </param>
        /// <param name="outputDirectoryPath">
        /// The directory path containing compiled files.
        /// </param>
        /// <param name="upToDateResult">
        /// Gets or sets the up to date result.
        /// </param>
        /// <returns>
        /// A value true indicating that the input files are already compiled; otherwise, false.
        /// </returns>
        private bool AreFilesUpToDate(
            string systemSupportCodeText,
            string systemSupportCodeOutputFileName,
            string[] sourceFilePaths,
            string outputDirectoryPath,
            out Result upToDateResult)
        {
            upToDateResult = null;
            if (!compilationTargetService.AreFilesUpToDate(
                outputDirectoryPath: outputDirectoryPath,
                systemSupportCodeText: systemSupportCodeText,
                systemSupportCodeOutputFileName: systemSupportCodeOutputFileName,
                sourceFilePaths: sourceFilePaths,
                upToDateTargets: out var outputTargetFiles))
            {
                return false;
            }
            // Maps every up to date target, support code included, to a compiled file with its
            // source map.
            upToDateResult = Result.UpToDate(new FileRunnableScript(outputTargetFiles.Select(CreateCompiledFile)));
            return true;
        }

        /// <summary>
        /// Compiles the specified files.
        /// </summary>
        /// <param name="files">
        /// The files to compile from TypeScript.
        /// </param>
        /// <param name="outputDirectoryPath">
        /// The output path to write the compiled files to and look in for definition files.
        /// </param>
        /// <returns>
        /// A Result object containing information about the compilation operation.
        /// </returns>
        private Result CompileFiles(IEnumerable<string> files, HostItemsConfiguration hostItemsConfiguration, string outputDirectoryPath)
        {
            var diagnostics = new List<ScriptCompilationDiagnostic>();
            var compiledFiles = new List<CompiledFile>();

            // Each file's type check covers all files, so the same diagnostic recurs per file;
            // message, file and line together form the key, and the first one is kept.
            Func<IEnumerable<ScriptCompilationDiagnostic>, IEnumerable<ScriptCompilationDiagnostic>> dedupe =
                input => from x in input
                         group x by x.Message + x.FileName + x.Line
                         into g
                         select g.First();

            // Every CompileFile gets the full file list so cross-file references type check.
            var filesArrary = files.ToArray();
            foreach (var file in files)
            {
                var result = this.CompileFile(file, filesArrary, hostItemsConfiguration, outputDirectoryPath);
                if (result.IsSuccessOrUpToDate)
                {
                    diagnostics.AddRange(result.Diagnostics);
                    // Each per-file result holds exactly one compiled file; Single throws
                    // otherwise.
                    compiledFiles.Add(result.Script.Files.Single());
                }
                else
                {
                    diagnostics.AddRange(result.Diagnostics);
                    // The first failing file stops the loop; later files are not compiled, and
                    // warnings gathered so far go with the errors.
                    return Result.Failure(dedupe(diagnostics));
                }
            }

            return Result.Success(new FileRunnableScript(compiledFiles), dedupe(diagnostics));
        }

        /// <summary>
        /// Compiles the specified file.
        /// </summary>
        /// <param name="sourceFilePath">
        /// The file to compile from TypeScript.
        /// </param>
        /// <param name="outputDirectoryPath">
        /// The output path to write the compiled file to and look in for definition files.
        /// </param>
        /// <returns>
        /// A Result object containing information about the compilation operation.
        /// </returns>
        private Result CompileFile(
            string sourceFilePath,
            string[] allFilesPaths,
            HostItemsConfiguration hostItemsConfiguration,
            string outputDirectoryPath)
        {
            var target = compilationTargetService.GetTargetFileInfo(sourceFilePath, outputDirectoryPath);

            var targetDirectoryPath = Path.GetDirectoryName(target.OutputFilePath);
            // When JavaScript compiling is off, .js files are used as they are, pointing at their
            // target paths without any type check.
            if (!hostItemsConfiguration.CompileJavascript &&
                PathUtilities.HasExtension(sourceFilePath, ".js", StringComparison.OrdinalIgnoreCase))
            {
                var diagnosticsNo = Array.Empty<ScriptCompilationDiagnostic>();
                return Result.Success(new FileRunnableScript(new[] { CreateCompiledFile(target) }), diagnosticsNo);
            }

            if (compiler == null)
            {
                compiler = new TsCompiler(typeDefinitionsLocator, hostItemsConfiguration, fileLoader);
            }

            // Materialized once because it is used both for the error test and for the reported
            // diagnostics.
            Veldevik.Common.TypeScript.Types.Diagnostic[] typeCheckDiagnostics = TsCompilationDiagnosticsService
                .ProcessTypeCheckErrors(compiler.CheckErrors(allFilesPaths, targetDirectoryPath)).ToArray();

            IEnumerable<ScriptCompilationDiagnostic> diagnostics =
                typeCheckDiagnostics.Select(MakeScriptDiagnostic);

            // Any error category blocks emit; warnings and messages still let the file compile and
            // are returned with the success.
            if (typeCheckDiagnostics.Any(x => x.Category == DiagnosticCategory.Error))
            {
                return Result.Failure(diagnostics);
            }

            compiler.Compile(sourceFilePath, targetDirectoryPath);

            return Result.Success(new FileRunnableScript(new[] { CreateCompiledFile(target) }), diagnostics);
        }

        /// <summary>
        /// Represents the result of a compilation.
        /// </summary>
        public class Result
        {
            /// <summary>
            /// Failure results have a null Script, so check IsSuccessOrUpToDate before using it.
            /// </summary>
            private Result(ResultValue value, FileRunnableScript script, IEnumerable<ScriptCompilationDiagnostic> diagnostics)
            {
                this.Value = value;
                this.Script = script;
                this.Diagnostics = diagnostics;
            }

            /// <summary>
            /// Gets a value indicating whether the operation was a success or if the script was already up to date.
            /// </summary>
            public bool IsSuccessOrUpToDate => Value == ResultValue.Success || Value == ResultValue.UpToDate;

            /// <summary>
            /// Gets a value indicating the result of the compilation.
            /// </summary>
            public ResultValue Value { get; private set; }

            /// <summary>
            /// Gets the compiled script.
            /// </summary>
            public FileRunnableScript Script { get; private set; }

            /// <summary>
            /// Gets the compilation result diagnostics.
            /// </summary>
            public IEnumerable<ScriptCompilationDiagnostic> Diagnostics { get; private set; }

            /// <summary>
            /// Creates a successful result with the specified compiled script and diagnostics.
            /// </summary>
            /// <param name="script">
            /// The compiled script.
            /// </param>
            /// <param name="diagnostics">
            /// The diagnostics.
            /// </param>
            /// <returns>
            /// The results.
            /// </returns>
            public static Result Success(FileRunnableScript script, IEnumerable<ScriptCompilationDiagnostic> diagnostics)
            {
                return new Result(ResultValue.Success, script, diagnostics);
            }

            /// <summary>
            /// An up to date result carries no diagnostics, so warnings from the earlier compile
            /// are not repeated.
            /// </summary>
            public static Result UpToDate(FileRunnableScript script)
            {
                return new Result(ResultValue.UpToDate, script, Array.Empty<ScriptCompilationDiagnostic>());
            }

            /// <summary>
            /// Creates a failure result with the specified compilation error diagnostics.
            /// </summary>
            /// <param name="diagnostics">
            /// The error diagnostics.
            /// </param>
            /// <returns>
            /// The results.
            /// </returns>
            public static Result Failure(IEnumerable<ScriptCompilationDiagnostic> diagnostics)
            {
                return new Result(ResultValue.Failure, null, diagnostics);
            }

            /// <summary>
            /// Indicates a compilation result value.
            /// </summary>
            public enum ResultValue
            {
                /// <summary>
                /// Compilation was successful.
                /// </summary>
                Success,

                /// <summary>
                /// The script is already up to date and doesn't need to be compiled again.
                /// </summary>
                UpToDate,

                /// <summary>
                /// Compilation failed.
                /// </summary>
                Failure
            }
        }
    }
}
