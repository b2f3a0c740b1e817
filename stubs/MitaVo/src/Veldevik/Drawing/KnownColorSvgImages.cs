// Stand-in for the MitaVo UI toolkit (headless): the toolkit's known coloured vector images, blank placeholders.
namespace Veldevik.Drawing;

public static class KnownColorSvgImages
{
    public static SvgImage ImgError { get; } = new();

    public static SvgImage ImgWarning { get; } = new();

    public static SvgImage ImgInformation { get; } = new();
}
