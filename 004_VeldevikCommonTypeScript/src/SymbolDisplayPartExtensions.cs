using System.Collections.Generic;
using System.Text;
using System.Drawing;

using Veldevik.Common.TypeScript.Types;

namespace Veldevik.Common.TypeScript
{
    /// <summary>
    /// Extensions for <see cref="SymbolDisplayPart"/> and its collection.
    /// </summary>
    public static class SymbolDisplayPartExtensions
    {
        /// <summary>
        /// Contains value of HTML font "tag". Used in a <see cref="string.Format(string, object?[])"/> string.
        /// </summary>
        internal const string HtmlColor = "<font color={0}>{1}</font>";

        /// <summary>
        /// Converts <see cref="SymbolDisplayPart"/> to a string representation with optional formatting.
        /// </summary>
        /// <param name="part">The part.</param>
        /// <param name="useFormatting">if <c>true</c> then format the string using HTML formatting.</param>
        /// <param name="colors">The colors to use when formatting. An array of two colors: first color is for keywords;
        /// second color is for types.</param>
        /// <returns></returns>
        public static string? ToDisplayString(this SymbolDisplayPart part, bool useFormatting, Color[]? colors)
        {
            // Without formatting, text is returned raw, with no HTML escaping.
            if (!useFormatting)
                return part.Text;

            // Text is HTML-escaped before being wrapped in a font tag so characters such as angle
            // brackets in generics display literally.
            string text = part.Text.ToHtml()!;

            // Missing, short or Color.Empty entries fall back per slot: keywords to Blue, types to
            // Teal, so a one-element array sets only the keyword colour.
            Color kwColor = (colors != null && colors.Length != 0 && colors[0] != Color.Empty) ?
                colors[0] : Color.Blue;

            Color typeColor = (colors != null && colors.Length > 1 && colors[1] != Color.Empty) ?
                colors[1] : Color.Teal;

            // Type kinds are tested before keyword kinds, so a kind matching both would get the
            // type colour.
            if (IsTypeKind(part.Kind))
                return string.Format(HtmlColor, ColorToHtml(typeColor), text);

            if (IsKeywordKind(part.Kind))
                return string.Format(HtmlColor, ColorToHtml(kwColor), text);

            return text;
        }

        /// <summary>
        /// Converts the specified collection of <see cref="SymbolDisplayPart"/> to a string
        /// representation with optional formatting.
        /// </summary>
        /// <param name="parts">The parts.</param>
        /// <param name="useFormatting">if <c>true</c> then format the string using HTML formatting.</param>
        /// <param name="colors">The colors to use when formatting. An array of two colors: first color is for keywords;
        /// second color is for types.</param>
        /// <returns></returns>
        public static string? ToDisplayString(this IReadOnlyCollection<SymbolDisplayPart> parts,
            bool useFormatting, Color[]? colors)
        {
            // A null collection gives an empty string rather than null.
            if (parts == null)
                return string.Empty;

            StringBuilder result = new StringBuilder();

            SymbolDisplayPart? prev = null;
            foreach (var part in parts)
            {
                // Filtering depends on whether text has been emitted and on the previous part,
                // which is recorded even when the current part is skipped.
                if (CanDisplayPart(part, prev, result.Length > 0))
                {
                    result.Append(part.ToDisplayString(useFormatting, colors));
                }
                prev = part;
            }

            return result.ToString();
        }

        private static string ColorToHtml(Color color)
        {
            // Alpha is dropped; for example Teal (R 0, G 128, B 128) becomes "#008080".
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        private static bool CanDisplayPart(SymbolDisplayPart part, SymbolDisplayPart? prev, bool textPresent)
        {
            // first keyword
            bool canDisplay = true;
            switch (part.Kind.Value)
            {
                case "keyword":
                    // A keyword is dropped only when it is the very first part, so a leading
                    // "function" or "var" is not shown.
                    canDisplay = prev != null;
                    break;
                case "text":
                    // The bare words "method" and "property" are dropped from text parts; the
                    // comparison is case-sensitive and ordinal under the current culture.
                    canDisplay = string.Compare(part.Text, "method") != 0 &&
                        string.Compare(part.Text, "property") != 0;
                    break;
                case "space":
                case "punctuation":
                    // Leading spaces and punctuation are skipped until some text has been emitted,
                    // so output never starts with them.
                    canDisplay = textPresent;
                    break;
            }

            // "$private" is always hidden, together with a "." directly after it, so "$private.x"
            // shows as "x".
            return canDisplay && part.Text != "$private" &&
                !(part.Text == "." && prev != null && prev.Text == "$private");
        }

        private static bool IsTypeKind(SymbolDisplayPartKind kind)
        {
            // FunctionName is to display JSDoc comments that are composite types, such as [T in keyof X]: [T,X[T]]
            // - this is a composite object.
            if (kind.Value == SymbolDisplayPartKinds.FunctionName.Value)
                return true;

            if (kind.Value == SymbolDisplayPartKinds.ClassName.Value)
                return true;

            if (kind.Value == SymbolDisplayPartKinds.InterfaceName.Value)
                return true;

            if (kind.Value == SymbolDisplayPartKinds.EnumName.Value)
                return true;

            if (kind.Value == SymbolDisplayPartKinds.ModuleName.Value)
                return true;

            if (kind.Value == SymbolDisplayPartKinds.AliasName.Value)
                return true;

            return false;
        }

        private static bool IsKeywordKind(SymbolDisplayPartKind kind)
        {
            if (kind.Value == SymbolDisplayPartKinds.Keyword.Value)
                return true;

            return false;
        }
    }
}
