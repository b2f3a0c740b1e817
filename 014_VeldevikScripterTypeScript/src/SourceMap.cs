namespace Veldevik.Scripter.TypeScript
{
    /// <summary>
    /// The source map of a compiled JavaScript file, which leads from its lines to the TypeScript ones.
    /// </summary>
    public class SourceMap
    {
        public SourceMap(string jsFilePath, SourcemapToolkit.SourcemapParser.SourceMap map)
        {
            JsFilePath = jsFilePath;
            Map = map;
        }

        public string JsFilePath { get; }

        public SourcemapToolkit.SourcemapParser.SourceMap Map { get; }
    }
}

// The compilation service imports this namespace; SourceMap stays outside it, where it does not
// clash with SourcemapToolkit's SourceMap.
namespace Veldevik.Scripter.TypeScript.SourceMaps
{
}
