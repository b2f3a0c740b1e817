namespace Veldevik.Scripter.TypeScript
{
    /// <summary>
    /// A source file and the JavaScript it was compiled to, with its source map when there is one.
    /// </summary>
    public class CompiledFile
    {
        public CompiledFile(string inputFilePath, string outputFilePath, SourceMap sourceMap)
        {
            InputFilePath = inputFilePath;
            OutputFilePath = outputFilePath;
            SourceMap = sourceMap;
        }

        public string InputFilePath { get; }

        public string OutputFilePath { get; }

        public SourceMap SourceMap { get; }
    }
}
