using System;
using MitaVo;
using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The go-to-line dialog of an editor.
/// </summary>
public interface IGotoLineDialog
{
    event HelpEventHandler? HelpRequested;

    Font? Font { get; set; }

    /// <summary>
    /// Gets whether the dialog is shown with <see cref="ExecuteAsync"/> rather than Execute.
    /// </summary>
    bool UseAsync { get; }

    void ExecuteAsync(object? sender, int lines, int line, IWin32Window owner, Action<int> onApply);

    DialogResult Execute(object? sender, int lines, ref int line);

    DialogResult Execute(object? sender, int lines, ref int line, IWin32Window owner);
}
