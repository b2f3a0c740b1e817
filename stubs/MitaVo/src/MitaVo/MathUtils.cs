// Stand-in for the MitaVo UI toolkit (headless): float comparison helpers.
namespace MitaVo;

public static class MathUtils
{
    private const float Epsilon = 1e-5f;

    public static bool AreClose(float a, float b) => a == b || MathF.Abs(a - b) <= Epsilon * MathF.Max(1, MathF.Max(MathF.Abs(a), MathF.Abs(b)));

    public static bool GreaterThanOrClose(float a, float b) => a > b || AreClose(a, b);
}
