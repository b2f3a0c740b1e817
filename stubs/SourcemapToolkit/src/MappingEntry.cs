// Stands in for SourcemapToolkit.SourcemapParser's MappingEntry: one decoded mapping segment.
namespace SourcemapToolkit.SourcemapParser
{
    /// <summary>
    /// A position in the generated file (0-based) and, when the segment has one, the position in
    /// the original file it comes from (0-based).
    /// </summary>
    public class MappingEntry
    {
        public int GeneratedLine { get; set; }

        public int GeneratedColumn { get; set; }

        public string OriginalFileName { get; set; }

        public int OriginalLine { get; set; }

        public int OriginalColumn { get; set; }
    }
}
