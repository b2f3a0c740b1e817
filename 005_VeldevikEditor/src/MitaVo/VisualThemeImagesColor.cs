namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The colour of a theme's images.
/// </summary>
public enum VisualThemeImagesColor
{
    LightTheme,
    DarkTheme,
}
