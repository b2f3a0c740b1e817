// Stand-in for the MitaVo UI toolkit (headless): a point in pixels.
namespace Veldevik.Drawing;

public record struct PointI(int X, int Y)
{
    public static explicit operator System.Drawing.Point(PointI p) => new(p.X, p.Y);
}
