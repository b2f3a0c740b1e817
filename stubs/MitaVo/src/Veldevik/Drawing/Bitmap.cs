// Stand-in for the MitaVo UI toolkit (headless): a bitmap of a given size, blank.
namespace Veldevik.Drawing;

public class Bitmap : Image
{
    public Bitmap(Image image, SizeI size)
        : base(size)
    {
    }

    public Bitmap(int width, int height, int bitsPerPixel)
        : base(new(width, height))
    {
    }

    public Bitmap(float width, float height)
        : base(new((int)MathF.Ceiling(width), (int)MathF.Ceiling(height)))
    {
    }

    public float ScaleFactor { get; set; } = 1;
}
