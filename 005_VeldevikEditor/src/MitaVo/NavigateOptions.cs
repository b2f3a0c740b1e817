namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Caret navigation behaviour.
/// </summary>
[System.Flags]
public enum NavigateOptions
{
    None = 0,
    Default = None,
}
