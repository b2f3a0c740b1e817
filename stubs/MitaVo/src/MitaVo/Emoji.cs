// Stand-in for the MitaVo UI toolkit (headless): text clusters that are measured as one unit.
using System.Globalization;

namespace MitaVo;

public static class Emoji
{
    /// <summary>
    /// Whether the text element at <paramref name="pos"/> spans several chars (a surrogate pair, an emoji
    /// sequence, a letter with marks) or is an invisible format char; <paramref name="count"/> is its length.
    /// </summary>
    public static bool IsEmojiOrInvisibleCharacterToTheRight(string text, int pos, out int count)
    {
        count = StringInfo.GetNextTextElementLength(text, pos);
        return count > 1 || CharUnicodeInfo.GetUnicodeCategory(text[pos]) == UnicodeCategory.Format;
    }
}
