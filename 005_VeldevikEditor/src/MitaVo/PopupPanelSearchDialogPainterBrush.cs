namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The brushes of the search popup's painter.
/// </summary>
public enum PopupPanelSearchDialogPainterBrush
{
    FocusHighlightIndicatorFocused,
    FocusHighlightIndicatorNonFocused,
    ResizeGripper,
    TextNotFoundBorder,
}
