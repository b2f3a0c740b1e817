using System.Collections.Generic;
using Veldevik.Common;

namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// The line styles applied to a text; a line holds each style once.
/// </summary>
public class LineStyles : List<LineStyle>
{
    public void SetLineStyle(int line, int style) => SetLineStyle(line, -1, style);

    /// <summary>
    /// Styles the line; at most <paramref name="limit"/> lines keep the style (the earliest styled
    /// lose it first), -1 for no limit.
    /// </summary>
    public void SetLineStyle(int line, int limit, int style) => Add(line, limit, style, null);

    /// <summary>
    /// Styles the range, on the line it starts on; the limit is as for a line.
    /// </summary>
    public void SetLineStyle(IRange range, int limit, int style) => Add(range.StartPoint.Y, limit, style, range);

    public void RemoveLineStyle(int line, int style) => RemoveAll(x => x.Line == line && x.Index == style);

    public LineStyle? GetLineStyle(int line, int style) => Find(x => x.Line == line && x.Index == style);

    private void Add(int line, int limit, int style, IRange? range)
    {
        RemoveLineStyle(line, style);
        var styled = FindAll(x => x.Index == style);
        for (int i = 0; limit > 0 && i <= styled.Count - limit; i++)
            Remove(styled[i]);
        Add(new LineStyle { Line = line, Index = style, Range = range });
    }
}
