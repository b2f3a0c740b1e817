using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// How URLs in the text are shown.
/// </summary>
public class HyperText
{
    public Color UrlColor { get; set; } = EditConsts.DefaultUrlForeColor;

    public FontStyle UrlStyle { get; set; } = EditConsts.DefaultUrlFontStyle;
}
