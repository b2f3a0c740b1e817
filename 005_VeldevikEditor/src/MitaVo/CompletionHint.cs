using MitaVo;
using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The hint window of code completion, with an arrow.
/// </summary>
public class CompletionHint : Control, ICodeCompletionHint
{
    public Color ArrowColor { get; set; }

    public Control PopupControl => this;
}
