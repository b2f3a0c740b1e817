namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Indentation behaviour.
/// </summary>
[System.Flags]
public enum IndentOptions
{
    None = 0,
    Default = None,
}
