namespace Veldevik.Editor.MitaVo;

/// <summary>
/// What the minimap draws.
/// </summary>
[System.Flags]
public enum MinimapOptions
{
    None = 0,
    DrawBorder = 1,
    DrawCurrentFrame = 2,
    DrawCurrentFrameOnMouseHover = 4,
}
