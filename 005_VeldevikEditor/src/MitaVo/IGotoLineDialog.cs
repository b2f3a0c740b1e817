using System;
using MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The go-to-line dialog of an editor.
/// </summary>
public interface IGotoLineDialog
{
    void ExecuteAsync(object? sender, int lines, int line, IWin32Window owner, Action<int> onApply);
}
