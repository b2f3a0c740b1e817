// Stand-in for the MitaVo UI toolkit (headless): string helpers.
namespace MitaVo;

public static class StringUtils
{
    /// <summary>The lines of the text, without the empty ones when asked.</summary>
    public static IEnumerable<string> Split(string text, bool removeEmpty) =>
        text.Split(["\r\n", "\n", "\r"], removeEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
}
