using System;
using Veldevik.Common.MitaVo;
using Veldevik.Drawing;
using Veldevik.Syntax;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Paints the editor's text through a painter, in the colours of the lexer's styles.
/// </summary>
public class SyntaxPaint
{
    private readonly SyntaxEdit owner;
    private IPainter? painter;

    public SyntaxPaint(SyntaxEdit owner) => this.owner = owner;

    /// <summary>
    /// Gets or sets the painter text is painted with; by default the editor's.
    /// </summary>
    public IPainter Painter
    {
        get => painter ?? owner.Painter;
        set => painter = value;
    }

    public Color GuideLinesForeColor { get; set; } = EditConsts.DefaultGuideLinesForeColor;

    public bool GuideLinesDashedStyle { get; set; } = EditConsts.DefaultGuideLinesDashedStyle;

    public Color ReadonlyBackColor { get; set; } = EditConsts.DefaultReadonlyBackColor;

    /// <summary>
    /// Paints the lines from topLine down to the bottom of rect, moved by origin and scaled.
    /// </summary>
    /// <param name="transparent">Whether the background is left as it is rather than filled.</param>
    /// <param name="selection">Whether the selection's background is painted.</param>
    public void PaintWindow(int topLine, RectD rect, RectD clipRect, PointD origin, float scaleX, float scaleY, bool transparent, bool selection)
    {
        var p = Painter;
        var lines = owner.Lines;
        var lexer = owner.Lexer;
        var (selStart, selEnd) = owner.Selection.Range;
        p.Transform(origin.X, origin.Y, scaleX, scaleY);
        try
        {
            if (!transparent)
                p.FillRectangle(owner.BackColor, clipRect);
            float y = rect.Top, w = p.FontWidth;
            int state = 0;
            for (int i = 0; i < lines.Count && y < rect.Bottom; i++)
            {
                string s = lines[i];
                var data = new StringItemInfo[s.Length];
                if (lexer is not null)
                    state = lexer.ParseText(state, i, s, ref data);
                if (i < topLine)
                    continue;
                if (selection && i >= selStart.Y && i <= selEnd.Y && !owner.Selection.IsEmpty)
                {
                    int from = i == selStart.Y ? selStart.X : 0, to = i == selEnd.Y ? selEnd.X : s.Length;
                    p.FillRectangle(owner.Selection.BackColor, new RectD(rect.Left + (from * w), y, (to - from) * w, p.LineHeight));
                }

                for (int j = 0, k; j < s.Length; j = k)
                {
                    for (k = j; k < s.Length && data[k].Data == data[j].Data; k++)
                    {
                    }

                    p.ForeColor = StyleColor(data[j].Data);
                    p.TextOut(s.AsSpan(j), k - j, rect.Left + (j * w), y);
                }

                y += p.LineHeight;
            }
        }
        finally
        {
            p.EndTransform();
        }
    }

    private Color StyleColor(byte style)
    {
        var styles = owner.Lexer?.Scheme.Styles;
        // A style with no colour of its own, such as XML's element text, is drawn in the editor's.
        return styles is not null && style < styles.Count && !styles[style].ForeColor.IsEmpty ? styles[style].ForeColor : owner.ForeColor;
    }
}
