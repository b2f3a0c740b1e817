// Stand-in for the MitaVo UI toolkit (headless): a size in pixels; it converts to and from System.Drawing.Size.
namespace Veldevik.Drawing;

public record struct SizeI(int Width, int Height)
{
    public static SizeD Multiply(SizeI size, float factor) => new(size.Width * factor, size.Height * factor);

    public static implicit operator System.Drawing.Size(SizeI s) => new(s.Width, s.Height);

    public static implicit operator SizeI(System.Drawing.Size s) => new(s.Width, s.Height);

    public static implicit operator SizeI(int size) => new(size, size);
}
