using MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The header row of a completion box, holding its completion edit.
/// </summary>
public class CompletionEditPanel : Panel
{
    public CompletionEditPanel() => Edit.Parent = this;

    public AuiCompletionEdit Edit { get; } = new();
}
