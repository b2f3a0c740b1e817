using System.Collections.Generic;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The marks the scroll bar shows for lines with a line style.
/// </summary>
public class ScrollBarAnnotations
{
    /// <summary>
    /// Gets the appearance of the marks per line style index; a style without one gets no marks.
    /// </summary>
    public Dictionary<int, ScrollBarAnnotationTypeAppearance> LineStyleAppearances { get; } = [];

    public void SetLineStyleAnnotationAppearance(int lineStyleIndex, ScrollBarAnnotationTypeAppearance appearance) =>
        LineStyleAppearances[lineStyleIndex] = appearance;
}
