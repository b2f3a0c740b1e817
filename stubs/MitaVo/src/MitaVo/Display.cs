// Stand-in for the MitaVo UI toolkit (headless): the displays; there is no screen, so one virtual display of 96 DPI at scale 1.
using Veldevik.Drawing;

namespace MitaVo;

public class Display
{
    public static bool HasFactory => true;

    public static Display Primary { get; } = new();

    public static float MaxScaleFactor => Primary.ScaleFactor;

    public float ScaleFactor => 1;

    /// <summary>The virtual display is 1920 by 1080.</summary>
    public RectD BoundsDip => new(0, 0, 1920 / ScaleFactor, 1080 / ScaleFactor);

    public SizeD DPI => new(96 * ScaleFactor, 96 * ScaleFactor);
}
