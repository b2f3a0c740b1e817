// Stand-in for the MitaVo UI toolkit (headless): a rectangle in device-independent units.
namespace Veldevik.Drawing;

public record struct RectD(float X, float Y, float Width, float Height)
{
    public static RectD Empty => default;

    public float Left => X;

    public float Top => Y;

    public readonly float Right => X + Width;

    public readonly float Bottom => Y + Height;

    public SizeD Size
    {
        readonly get => new(Width, Height);
        set => (Width, Height) = (value.Width, value.Height);
    }

    public void Offset(float dx, float dy) => (X, Y) = (X + dx, Y + dy);

    public readonly bool Contains(float x, float y) => x >= X && x < Right && y >= Y && y < Bottom;

    /// <summary>Becomes the overlap with the other rectangle, or Empty when they do not overlap.</summary>
    public void Intersect(RectD other)
    {
        float l = Math.Max(X, other.X), t = Math.Max(Y, other.Y), r = Math.Min(Right, other.Right), b = Math.Min(Bottom, other.Bottom);
        this = r > l && b > t ? new(l, t, r - l, b - t) : Empty;
    }

    public static RectD Ceiling(RectD r) => new(MathF.Floor(r.X), MathF.Floor(r.Y), MathF.Ceiling(r.Right) - MathF.Floor(r.X), MathF.Ceiling(r.Bottom) - MathF.Floor(r.Y));

    public static explicit operator System.Drawing.Rectangle(RectD r) => new((int)r.X, (int)r.Y, (int)r.Width, (int)r.Height);

    public static explicit operator RectD(System.Drawing.Rectangle r) => new(r.X, r.Y, r.Width, r.Height);

    public PointD Location => new(X, Y);

    public bool IsEmpty => Width <= 0 || Height <= 0;

    public static implicit operator RectD((float X, float Y, float Width, float Height) r) => new(r.X, r.Y, r.Width, r.Height);
}
