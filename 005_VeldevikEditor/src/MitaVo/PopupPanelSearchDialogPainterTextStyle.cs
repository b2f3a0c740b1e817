namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The text styles of the search popup's painter.
/// </summary>
public enum PopupPanelSearchDialogPainterTextStyle
{
    DialogText,
}
