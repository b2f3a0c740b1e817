// Stand-in for the MitaVo UI toolkit (headless): image extension methods.
namespace Veldevik.Drawing;

public static class ImageExtensions
{
    /// <summary>Recolouring changes pixels only, and these images have none: the image is returned as it is.</summary>
    public static T RecolorForDarkModeIfRequired<T>(this T image, bool isDark)
        where T : Image => image;
}
