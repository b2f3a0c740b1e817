// Stands in for SourcemapToolkit.SourcemapParser's SourceMap: a parsed source map (v3).
using System.Collections.Generic;

namespace SourcemapToolkit.SourcemapParser
{
    public class SourceMap
    {
        public int Version { get; set; }

        /// <summary>The generated file the map is for.</summary>
        public string File { get; set; }

        /// <summary>The mappings as the map writes them (Base64 VLQ).</summary>
        public string Mappings { get; set; }

        public List<string> Sources { get; set; }

        public List<string> Names { get; set; }

        /// <summary>Null when the parser was told to remove it.</summary>
        public List<string> SourcesContent { get; set; }

        public List<MappingEntry> ParsedMappings { get; } = new List<MappingEntry>();
    }
}
