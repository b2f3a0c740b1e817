namespace Veldevik.Editor.MitaVo;

/// <summary>
/// When code completion runs.
/// </summary>
[System.Flags]
public enum CodeCompletionFlags
{
    None = 0,
    AutoCompletion = 1,
}
