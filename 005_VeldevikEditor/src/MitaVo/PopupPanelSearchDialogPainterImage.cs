namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The images of the search popup's painter (none).
/// </summary>
public enum PopupPanelSearchDialogPainterImage
{
}
