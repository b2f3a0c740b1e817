// Stand-in for the MitaVo UI toolkit (headless): a point in device-independent units.
namespace Veldevik.Drawing;

public record struct PointD(float X, float Y)
{
    public static PointD Empty => default;

    public static implicit operator PointD((float X, float Y) p) => new(p.X, p.Y);
}
