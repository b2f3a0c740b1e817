// Stands in for SourcemapToolkit.SourcemapParser's SourceMap: a parsed source map (v3).
using System.Collections.Generic;

namespace SourcemapToolkit.SourcemapParser
{
    public class SourceMap
    {
        public List<MappingEntry> ParsedMappings { get; } = new List<MappingEntry>();
    }
}
