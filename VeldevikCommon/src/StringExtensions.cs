using System;
using System.Net;
using System.Text;

namespace Veldevik.Common
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text with the characters that HTML gives a meaning to (&lt; &gt; &amp; quotes) escaped.
        /// </summary>
        public static string? ToHtml(this string? text) => WebUtility.HtmlEncode(text);

        /// <summary>
        /// The lines of the text, split at "\r\n", "\r" or "\n".
        /// </summary>
        public static string[] SplitToLines(this string text) =>
            text.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

        /// <summary>
        /// The text with every occurrence of <paramref name="oldValue"/>, compared as
        /// <paramref name="comparison"/> says, replaced by <paramref name="newValue"/>; with
        /// <paramref name="wholeWord"/> only occurrences not inside a longer word are replaced.
        /// </summary>
        public static string Replace(this string text, string oldValue, string newValue,
            StringComparison comparison, bool wholeWord)
        {
            var result = new StringBuilder();
            int from = 0;
            for (int i = text.IndexOf(oldValue, comparison); i >= 0; i = text.IndexOf(oldValue, i + oldValue.Length, comparison))
            {
                if (wholeWord && (i > 0 && char.IsLetterOrDigit(text[i - 1])
                    || i + oldValue.Length < text.Length && char.IsLetterOrDigit(text[i + oldValue.Length])))
                    continue;
                result.Append(text, from, i - from).Append(newValue);
                from = i + oldValue.Length;
            }
            return result.Append(text, from, text.Length - from).ToString();
        }
    }
}
