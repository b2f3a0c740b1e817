namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The editor's captions and messages.
/// </summary>
public static class StringConsts
{
    /// <summary>
    /// These are settable static fields rather than constants, so captions can be replaced at run
    /// time, and text read before a change keeps the old value.
    /// </summary>
    public static string NoCodeCompletionSuggestions = "No suggestions";
    public static string DlgGotoCaption = "Go To Line";
    public static string EnterNewLineCaption = "Line number:";
    public static string OKCaptionGotoDlg = "OK";
    public static string CancelCaptionGotoDlg = "Cancel";
    public static string MenuUndoCaption = "Undo";
    public static string MenuRedoCaption = "Redo";
    public static string MenuCutCaption = "Cut";
    public static string MenuCopyCaption = "Copy";
    public static string MenuPasteCaption = "Paste";
    public static string MenuDeleteCaption = "Delete";
    public static string MenuSelectAllCaption = "Select All";
    public static string SelectedWordsInternalName = "Selected Words";
}
