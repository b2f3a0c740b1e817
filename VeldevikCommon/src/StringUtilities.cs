using System.Linq;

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
    }
}
