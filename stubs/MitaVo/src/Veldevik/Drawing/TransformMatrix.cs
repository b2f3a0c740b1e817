// Stand-in for the MitaVo UI toolkit (headless): an affine transform (m11, m12, m21, m22, dx, dy).
namespace Veldevik.Drawing;

public record struct TransformMatrix(float M11, float M12, float M21, float M22, float DX, float DY)
{
    public static TransformMatrix Identity => new(1, 0, 0, 1, 0, 0);

    /// <summary>The transform that applies <paramref name="first"/>, then <paramref name="then"/>.</summary>
    public static TransformMatrix Multiply(TransformMatrix first, TransformMatrix then) => new(
        (first.M11 * then.M11) + (first.M12 * then.M21),
        (first.M11 * then.M12) + (first.M12 * then.M22),
        (first.M21 * then.M11) + (first.M22 * then.M21),
        (first.M21 * then.M12) + (first.M22 * then.M22),
        (first.DX * then.M11) + (first.DY * then.M21) + then.DX,
        (first.DX * then.M12) + (first.DY * then.M22) + then.DY);
}
