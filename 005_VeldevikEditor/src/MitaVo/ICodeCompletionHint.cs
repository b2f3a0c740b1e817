using MitaVo;
using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The hint window of code completion.
/// </summary>
public interface ICodeCompletionHint
{
    Color ForeColor { get; set; }

    Color BackColor { get; set; }

    Control PopupControl { get; }
}
