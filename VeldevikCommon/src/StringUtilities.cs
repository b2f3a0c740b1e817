using System.Linq;
using System.Text;

namespace Veldevik.Common
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class StringUtilities
    {
        /// <summary>
        /// Whether the text is not empty and holds only the letters a-z and A-Z.
        /// </summary>
        public static bool HasOnlyEnglishLetters(string text) =>
            text.Length > 0 && text.All(c => (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'));

        [System.Flags]
        public enum EscapeControlCharsFlags
        {
            None = 0,
            DoNotEncodeTabulation = 1,
        }

        /// <summary>
        /// Writes control characters as escapes (\r, \n, \t, \uXXXX), so the text stays on one line.
        /// </summary>
        public static string? EscapeControlChars(string? text, EscapeControlCharsFlags flags = EscapeControlCharsFlags.None)
        {
            if (text == null)
                return null;
            var sb = new StringBuilder(text.Length);
            foreach (var c in text)
            {
                if (c >= ' ' || (c == '\t' && (flags & EscapeControlCharsFlags.DoNotEncodeTabulation) != 0))
                    sb.Append(c);
                else
                    sb.Append(c == '\r' ? "\\r" : c == '\n' ? "\\n" : c == '\t' ? "\\t" : "\\u" + ((int)c).ToString("X4"));
            }

            return sb.ToString();
        }
    }
}
