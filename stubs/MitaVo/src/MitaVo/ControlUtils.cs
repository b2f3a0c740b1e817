// Stand-in for the MitaVo UI toolkit (headless): control helpers.
namespace MitaVo;

public static class ControlUtils
{
    /// <summary>Nothing is rendered, with SkiaSharp or otherwise.</summary>
    public static bool SkiaSharpRendering => false;
}
