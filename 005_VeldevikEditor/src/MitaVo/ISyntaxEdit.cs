using System.Drawing;
using Veldevik.Common.MitaVo;
using Veldevik.Drawing;
using Veldevik.Editor.TextSource.MitaVo;
using Veldevik.Syntax.Lexer;
using Color = Veldevik.Drawing.Color;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The editor as its minimap and themes see it.
/// </summary>
public interface ISyntaxEdit
{
    /// <summary>
    /// What a painter is created for.
    /// </summary>
    enum CreatePainterReason
    {
        MiniMap,
    }

    IPainter Painter { get; }

    RectD ClientRect { get; }

    /// <summary>
    /// Gets the text area: the client area less the gutter and the minimap.
    /// </summary>
    RectD ClientArea { get; }

    float ClientHeight { get; }

    float Height { get; }

    float ScaleFactor { get; }

    /// <summary>
    /// Gets the number of whole lines the client area shows.
    /// </summary>
    int LinesInHeight { get; }

    Color BackColor { get; set; }

    Color ForeColor { get; set; }

    ITextSource Source { get; }

    ILexer? Lexer { get; }

    Strings Lines { get; }

    DisplayLines DisplayLines { get; }

    Scrolling Scrolling { get; }

    Pages Pages { get; }

    Selection Selection { get; }

    Gutter Gutter { get; }

    Outlining Outlining { get; }

    Braces Braces { get; }

    LineSeparator LineSeparator { get; }

    HyperText HyperText { get; }

    Spelling Spelling { get; }

    WhiteSpace WhiteSpace { get; }

    SyntaxPaint SyntaxPaint { get; }

    IEditLineStyles LineStyles { get; }

    IMinimap Minimap { get; }

    ISearchDialog SearchDialog { get; }

    ICodeCompletionBox CodeCompletionBox { get; }

    ICodeCompletionHint CodeCompletionHint { get; }

    IPainter CreatePainter(CreatePainterReason reason);

    int GetLinesInHeight(float height);

    SizeD PixelFromDip(SizeD size);

    void Invalidate();

    void InvalidateRectangle(RectD rect);

    Graphics CreateGraphics();

    /// <summary>
    /// Gets the mouse position in client coordinates.
    /// </summary>
    PointD PointToClient();

    void GetHitTest(float x, float y, IHitTestInfo hitTestInfo);

    /// <summary>
    /// Gets the client coordinates of a display point (character x of display line y).
    /// </summary>
    PointD DisplayToScreen(int x, int y);

    /// <summary>
    /// Gets the display point at client coordinates; with clip, one inside the text.
    /// </summary>
    Point ScreenToDisplay(float x, float y, bool clip);

    /// <summary>
    /// Scrolls the position into the window, in its middle with centerLine.
    /// </summary>
    void MakeVisible(Point position, bool centerLine);
}
