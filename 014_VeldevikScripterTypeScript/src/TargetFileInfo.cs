/*
 * Immutable record of one source path together with the compiled script path and source map path
 * derived from it.
 */
namespace Veldevik.Scripter.TypeScript
{
    internal class TargetFileInfo
    {
        public TargetFileInfo(string inputFilePath, string outputFilePath, string sourceMapPath)
        {
            InputFilePath = inputFilePath;
            OutputFilePath = outputFilePath;
            SourceMapPath = sourceMapPath;
        }
        public string InputFilePath { get; }
        public string OutputFilePath { get; }
        public string SourceMapPath { get; }
    }
}
