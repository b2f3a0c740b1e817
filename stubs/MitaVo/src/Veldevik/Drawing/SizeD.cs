// Stand-in for the MitaVo UI toolkit (headless): a size in device-independent units.
namespace Veldevik.Drawing;

public record struct SizeD(float Width, float Height)
{
    /// <summary>Truncates to whole units.</summary>
    public SizeI ToSize() => new((int)Width, (int)Height);
}
