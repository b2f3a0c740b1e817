using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Lines between text lines and the marking of the current line.
/// </summary>
public class LineSeparator
{
    public SeparatorOptions Options { get; set; } = EditConsts.DefaultSeparatorOptions;

    public Color LineColor { get; set; } = EditConsts.DefaultLineSeparatorLineColor;

    public Color HighlightBackColor { get; set; } = EditConsts.DefaultLineSeparatorColor;
}
