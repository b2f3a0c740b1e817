namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Undo behaviour.
/// </summary>
[System.Flags]
public enum UndoOptions
{
    None = 0,
    Default = None,
}
