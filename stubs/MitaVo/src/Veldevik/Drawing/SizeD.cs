// Stand-in for the MitaVo UI toolkit (headless): a size in device-independent units.
namespace Veldevik.Drawing;

public record struct SizeD(float Width, float Height)
{
    public static SizeD operator +(SizeD a, SizeD b) => new(a.Width + b.Width, a.Height + b.Height);

    public static SizeD operator +(SizeD a, int value) => new(a.Width + value, a.Height + value);

    public static implicit operator SizeD((float Width, float Height) s) => new(s.Width, s.Height);

    /// <summary>Keeps each side at least the minimum and at most the maximum; a maximum of 0 sets no bound.</summary>
    public readonly SizeD ApplyMinMax(SizeD min, SizeD max) => new(Bound(Width, min.Width, max.Width), Bound(Height, min.Height, max.Height));

    private static float Bound(float value, float min, float max) => Math.Max(min, max > 0 ? Math.Min(value, max) : value);

    /// <summary>Truncates to whole units.</summary>
    public SizeI ToSize() => new((int)Width, (int)Height);

    public static implicit operator SizeD(float size) => new(size, size);
}
