// Stands in for SourcemapToolkit.SourcemapParser's SourceMapParser: reads a source map (v3) and
// decodes its Base64 VLQ mappings.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace SourcemapToolkit.SourcemapParser
{
    public class SourceMapParser
    {
        private const string Base64Digits = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

        /// <summary>The sources' content is never kept, so removing it or not makes no difference.</summary>
        public SourceMapParser(bool removeSourcesContent)
        {
        }

        public SourceMap ParseSourceMap(StreamReader reader)
        {
            using var json = JsonDocument.Parse(reader.ReadToEnd());
            var root = json.RootElement;
            var map = new SourceMap();
            var sources = root.GetProperty("sources").EnumerateArray().Select(x => x.GetString()).ToList();

            // Source, original line and column are relative to the previous segment of the map;
            // the generated column to the previous segment of the same line.
            int source = 0, line = 0, column = 0;
            var generatedLines = root.GetProperty("mappings").GetString().Split(';');
            for (int generatedLine = 0; generatedLine < generatedLines.Length; generatedLine++)
            {
                int generatedColumn = 0;
                foreach (var segment in generatedLines[generatedLine].Split(',').Where(x => x.Length > 0))
                {
                    var values = DecodeVlq(segment);
                    generatedColumn += values[0];
                    var entry = new MappingEntry { GeneratedLine = generatedLine, GeneratedColumn = generatedColumn };
                    if (values.Count >= 4)
                    {
                        source += values[1];
                        entry.OriginalFileName = sources[source];
                        entry.OriginalLine = line += values[2];
                        entry.OriginalColumn = column += values[3];
                    }

                    map.ParsedMappings.Add(entry);
                }
            }

            return map;
        }

        /// <summary>
        /// Each value is 5-bit groups, low first, with a continuation bit; its lowest bit is the sign.
        /// </summary>
        private static List<int> DecodeVlq(string segment)
        {
            var values = new List<int>();
            int value = 0, shift = 0;
            foreach (char c in segment)
            {
                int digit = Base64Digits.IndexOf(c);
                value += (digit & 31) << shift;
                if ((digit & 32) != 0)
                {
                    shift += 5;
                    continue;
                }

                values.Add((value & 1) != 0 ? -(value >> 1) : value >> 1);
                value = shift = 0;
            }

            return values;
        }
    }
}
