namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The part of the editor at a point.
/// </summary>
[System.Flags]
public enum HitTest
{
    None = 0,
    Text = 1,
    Gutter = 2,
    Minimap = 4,
}
