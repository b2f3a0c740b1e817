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

    public ScrollBarAnnotations Annotations { get; } = new();

    /// <summary>
    /// Gets whether <see cref="WindowOriginY"/> counts pixels; the editor scrolls by display lines.
    /// </summary>
    public bool ScrollByPixels => false;

    /// <summary>
    /// Gets or sets the top of the window; it stays between the first line and the last screenful.
    /// </summary>
    public float WindowOriginY
    {
        get => windowOriginY;
        set
        {
            value = Math.Clamp(value, 0, Math.Max(0, owner.DisplayLines.Count - owner.LinesInHeight));
            if (windowOriginY == value)
                return;
            windowOriginY = value;
            owner.Invalidate();
        }
    }

    /// <summary>
    /// Gets the first display line in the window.
    /// </summary>
    public int TopLine => (int)windowOriginY;
}
