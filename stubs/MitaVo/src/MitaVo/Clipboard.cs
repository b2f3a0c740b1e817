// Stand-in for the MitaVo UI toolkit (headless): the clipboard, kept in memory for the process.
namespace MitaVo;

public static class Clipboard
{
    private static string? text;

    public static bool ContainsText() => !string.IsNullOrEmpty(text);

    public static string GetText() => text ?? string.Empty;

    public static void SetText(string value) => text = value;
}
