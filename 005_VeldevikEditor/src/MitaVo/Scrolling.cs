using System;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The vertical scroll position of the editor.
/// </summary>
public class Scrolling
{
    private readonly SyntaxEdit owner;
    private float windowOriginY;

    public Scrolling(SyntaxEdit owner) => this.owner = owner;

    public ScrollingOptions Options { get; set; } = EditConsts.DefaultScrollingOptions;

    /// <summary>
    /// Gets or sets whether <see cref="WindowOriginY"/> counts pixels rather than display lines.
    /// </summary>
    public bool ScrollByPixels { get; set; }

    /// <summary>
    /// Gets or sets the top of the window; it stays between the first line and the last screenful.
    /// </summary>
    public float WindowOriginY
    {
        get => windowOriginY;
        set
        {
            float last = Math.Max(0, owner.DisplayLines.Count - owner.LinesInHeight);
            value = Math.Clamp(value, 0, ScrollByPixels ? last * owner.Painter.LineHeight : last);
            if (windowOriginY == value)
                return;
            windowOriginY = value;
            owner.Invalidate();
        }
    }

    /// <summary>
    /// Gets the first display line in the window.
    /// </summary>
    public int TopLine => ScrollByPixels ? owner.GetLinesInHeight(windowOriginY) : (int)windowOriginY;
}
