namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Where an annotation mark sits along its line's part of the scroll bar.
/// </summary>
public enum ScrollBarAnnotationVerticalAlignment
{
    Top,
}
