using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// How the scroll bar marks the lines of one kind: where, in which colour, how wide.
/// </summary>
public record ScrollBarAnnotationTypeAppearance(
    ScrollBarAnnotationHorizontalAlignment HorizontalAlignment,
    ScrollBarAnnotationVerticalAlignment VerticalAlignment,
    Color Color,
    int Width);
