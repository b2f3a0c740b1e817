// Stand-in for the MitaVo UI toolkit (headless): a vector image; nothing is drawn, so colour overrides change nothing.
namespace Veldevik.Drawing;

public class SvgImage
{
    public void SetColorOverride(KnownSvgColor color, bool isDark, Color? value)
    {
    }

    public void SetColorOverride(KnownSvgColor color, LightDarkColor? value)
    {
        SetColorOverride(color, false, value?.Light);
        SetColorOverride(color, true, value?.Dark);
    }

    /// <summary>The image rendered (blank) at a size, for a light or dark background.</summary>
    public ImageSet AsNormal(int size, bool isDarkBackground) => new(new Bitmap(size, size, 32));
}
