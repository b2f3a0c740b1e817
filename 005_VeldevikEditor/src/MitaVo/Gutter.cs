using System;
using Veldevik.Common;
using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The gutter at the left of the text: line numbers and markers.
/// </summary>
public class Gutter
{
    private readonly SyntaxEdit owner;

    public Gutter(SyntaxEdit owner) => this.owner = owner;

    /// <summary>
    /// Occurs when the gutter is clicked.
    /// </summary>
    public event EventHandler? Click;

    public GutterOptions Options { get; set; } = EditConsts.DefaultGutterOptions;

    /// <summary>
    /// Gets the width of the gutter: its margin and, when shown, the digits of the last line number.
    /// </summary>
    public int DisplayWidth => DisplayScaling.AutoScale(EditConsts.DefaultGutterWidth)
        + ((Options & GutterOptions.ShowLineNumbers) != 0 ? (int)(owner.Lines.Count.ToString().Length * owner.Painter.FontWidth) : 0);

    public Color LineNumbersForeColor { get; set; } = EditConsts.DefaultLineNumbersForeColor;

    public Color LineNumbersBackColor { get; set; } = EditConsts.DefaultLineNumbersBackColor;

    public Color BrushColor { get; set; } = EditConsts.DefaultGutterBackColor;

    public Color PenColor { get; set; } = EditConsts.DefaultGutterForeColor;

    public Color LineModificatorChangedColor { get; set; } = EditConsts.DefaultLineModificatorChangedColor;

    public Color LineModificatorSavedColor { get; set; } = EditConsts.DefaultLineModificatorSavedColor;

    public Color OutlineImageBackColor { get; set; } = EditConsts.DefaultOutlineImageBackColor;

    public Color HighlightOutlineAreaColor { get; set; } = EditConsts.DefaultHighlightOutlineAreaColor;

    public Color HighlightBlockAreaColor { get; set; } = EditConsts.DefaultHighlightBlockAreaColor;

    public string ImagesResourceNameSuffix { get; set; } = string.Empty;

    internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
}
