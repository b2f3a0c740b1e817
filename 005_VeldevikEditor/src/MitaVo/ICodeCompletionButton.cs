using MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The button that opens code completion.
/// </summary>
public interface ICodeCompletionButton
{
    Control PopupControl { get; }
}
