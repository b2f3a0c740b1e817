// Stand-in for the MitaVo UI toolkit (headless): a vector image; nothing is drawn, but colour overrides are kept.
namespace Veldevik.Drawing;

public class SvgImage
{
    private readonly Dictionary<(KnownSvgColor, bool), Color?> colorOverrides = [];

    public void SetColorOverride(KnownSvgColor color, bool isDark, Color? value) => colorOverrides[(color, isDark)] = value;

    public void SetColorOverride(KnownSvgColor color, LightDarkColor? value)
    {
        SetColorOverride(color, false, value?.Light);
        SetColorOverride(color, true, value?.Dark);
    }

    /// <summary>The image rendered (blank) at a size, for a light or dark background.</summary>
    public ImageSet AsNormal(int size, bool isDarkBackground) => new(new Bitmap(size, size, 32));
}
