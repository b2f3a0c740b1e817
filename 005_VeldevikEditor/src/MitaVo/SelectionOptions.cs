namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Selection behaviour.
/// </summary>
[System.Flags]
public enum SelectionOptions
{
    None = 0,
    UsePreciseWordSelection = 1,
    Default = None,
}
