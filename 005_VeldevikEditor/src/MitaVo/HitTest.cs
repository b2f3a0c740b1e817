namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The part of the editor at a point.
/// </summary>
[System.Flags]
public enum HitTest
{
    None = 0,
    Minimap = 1,
}
