namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// The kind of change an undo record reverts.
/// </summary>
public enum UndoOperation
{
    /// <summary>Text was inserted at the record's position.</summary>
    Insert,

    /// <summary>Text was deleted at the record's position.</summary>
    Delete,

    /// <summary>The caret moved; the record carries no text unless Data is set.</summary>
    Navigate,
}
