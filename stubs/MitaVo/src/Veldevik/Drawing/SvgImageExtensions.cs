// Stand-in for the MitaVo UI toolkit (headless): renders vector images into bitmaps of a given size (blank).
namespace Veldevik.Drawing;

public static class SvgImageExtensions
{
    public static Image? ImageWithColor(this SvgImage? image, int size, Color color) => image is null ? null : new Bitmap(size, size, 32);
}
