// Stand-in for the MitaVo UI toolkit (headless): a font; fonts of a monospace family are fixed-width.
namespace Veldevik.Drawing;

public class Font(string family, float size, FontStyle style = FontStyle.Regular) : IDisposable
{
    private static readonly string[] MonospaceFamilies = ["monospace", "Consolas", "Courier New", "Cascadia Mono", "DejaVu Sans Mono"];

    public float Size => size;

    public FontStyle Style => style;

    public FontFamily FontFamily => new(family);

    /// <summary>The size in points, in pixels at 96 DPI.</summary>
    public int SizeInPixels => (int)MathF.Round(size * 96 / 72);

    public bool IsFixedWidth => MonospaceFamilies.Contains(family, StringComparer.OrdinalIgnoreCase);

    public Font AsBold => WithStyle(style | FontStyle.Bold);

    public Font WithStyle(FontStyle value) => new(family, size, value);

    public Font WithSize(float value) => new(family, value, style);

    public Font IncSize(int value) => new(family, size + value, style);

    public Font Clone() => new(family, size, style);

    public void Dispose()
    {
    }
}
