namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The image lists of the search popup's painter.
/// </summary>
public enum PopupPanelSearchDialogPainterImageList
{
    Default,
}
