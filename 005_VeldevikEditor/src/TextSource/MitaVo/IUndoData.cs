namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// One undo record.
/// </summary>
public interface IUndoData
{
    UndoOperation Operation { get; set; }

    UndoFlags UndoFlag { get; set; }

    /// <summary>
    /// Holds the inserted or deleted text for Insert and Delete records.
    /// </summary>
    object? Data { get; set; }

    System.Drawing.Point Position { get; set; }
}
