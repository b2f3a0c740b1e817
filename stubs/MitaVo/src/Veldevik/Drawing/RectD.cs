// Stand-in for the MitaVo UI toolkit (headless): a rectangle in device-independent units.
namespace Veldevik.Drawing;

public record struct RectD(float X, float Y, float Width, float Height)
{
    public static RectD Empty => default;

    public float Left => X;

    public float Top => Y;

    public PointD Location => new(X, Y);

    public bool IsEmpty => Width <= 0 || Height <= 0;

    public static implicit operator RectD((float X, float Y, float Width, float Height) r) => new(r.X, r.Y, r.Width, r.Height);
}
