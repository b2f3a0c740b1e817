namespace Veldevik.Editor.MitaVo;

/// <summary>
/// How lines are separated and the current line is marked.
/// </summary>
[System.Flags]
public enum SeparatorOptions
{
    None = 0,
    CurrentLineMarginColor = 1,
}
