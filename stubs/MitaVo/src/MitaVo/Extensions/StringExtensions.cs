// Stand-in for the MitaVo UI toolkit (headless): string helpers.
namespace MitaVo.Extensions;

public static class StringExtensions
{
    /// <summary>Removes the underscores that mark access keys.</summary>
    public static string RemoveUnderscore(this string text) => text.Replace("_", string.Empty);
}
