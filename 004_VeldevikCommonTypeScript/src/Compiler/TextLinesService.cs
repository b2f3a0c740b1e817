/*
 * Splits text into lines and joins lines back into text through StringReader and StringWriter,
 * which treat \n, \r and \r\n as line breaks. CombineLines writes Environment.NewLine after every
 * line, including the last one. For example, "a\r\nb" splits into "a" and "b", and these combine
 * into "a", a newline, "b" and a trailing newline.
 */
using System.Collections.Generic;
using System.IO;

namespace Veldevik.Common.TypeScript.Compiler
{
    public static class TextLinesService
    {
        /// <summary>
        /// This is an iterator, so a null text throws only when enumeration starts.
        /// </summary>
        public static IEnumerable<string> SplitIntoLines(string text)
        {
            using (var sr = new StringReader(text))
            {
                while (sr.ReadLine() is string line)
                {
                    yield return line;
                }
            }
        }

        /// <summary>
        /// Returns null for empty text, because the loop body returns on its first pass.
        /// </summary>
        public static string GetFirstLine(string text)
        {
            using (var sr = new StringReader(text))
            {
                while (sr.ReadLine() is string line)
                {
                    return line;
                }
            }

            return null;
        }

        public static string CombineLines(IEnumerable<string> lines)
        {
            using var res = new StringWriter();
            foreach (var line in lines)
            {
                res.WriteLine(line);
            }

            return res.ToString();
        }
    }
}
