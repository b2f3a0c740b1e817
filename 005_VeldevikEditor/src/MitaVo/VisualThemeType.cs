namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The editor's built-in themes.
/// </summary>
public enum VisualThemeType
{
    Dark3,
    Light4,
}
