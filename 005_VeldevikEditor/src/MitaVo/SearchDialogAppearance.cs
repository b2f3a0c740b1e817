namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The kind of search dialog an editor shows.
/// </summary>
public enum SearchDialogAppearance
{
    PopupPanel,
}
