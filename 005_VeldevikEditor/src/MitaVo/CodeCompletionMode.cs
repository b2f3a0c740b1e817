namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The kind of completion box an editor shows.
/// </summary>
public enum CodeCompletionMode
{
    Categorized,
}
