// Stand-in for the MitaVo UI toolkit (headless): a colour pair for light and dark backgrounds.
namespace Veldevik.Drawing;

public class LightDarkColor(Color light, Color dark)
{
    public Color Light => light;

    public Color Dark => dark;

    public Color LightOrDark(bool isDark) => isDark ? dark : light;

    /// <summary>The colour for the current appearance.</summary>
    public static implicit operator Color(LightDarkColor color) => color.LightOrDark(MitaVo.SystemSettings.AppearanceIsDark);
}
