using System;

namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// Flags of an undo record.
/// </summary>
[Flags]
public enum UndoFlags
{
    None = 0,

    /// <summary>The record is undone and redone together with the record before it.</summary>
    Group = 1,
}
