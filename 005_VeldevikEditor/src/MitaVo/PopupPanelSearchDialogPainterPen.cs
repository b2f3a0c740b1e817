namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The pens of the search popup's painter (none).
/// </summary>
public enum PopupPanelSearchDialogPainterPen
{
}
