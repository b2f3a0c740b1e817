using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// How to make a text style.
/// </summary>
public record TextStyleDescription(FontFamily FontFamily, int Size, FontStyle FontStyle, Color Color)
{
    public TextStyle Create() => new(new Font(FontFamily.Name, Size, FontStyle), Color);
}
