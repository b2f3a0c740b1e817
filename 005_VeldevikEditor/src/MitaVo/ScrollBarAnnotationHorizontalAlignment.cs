namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Where an annotation mark sits across the scroll bar.
/// </summary>
public enum ScrollBarAnnotationHorizontalAlignment
{
    Right,
}
