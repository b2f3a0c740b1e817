using Veldevik.Common;

namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// A line style applied to a line of the text, or to a range that starts on it.
/// </summary>
public class LineStyle
{
    public int Line { get; set; }

    /// <summary>
    /// Gets or sets the index of the style in the editor's line styles.
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// Gets or sets the styled range; null when the whole line is styled.
    /// </summary>
    public IRange? Range { get; set; }
}
