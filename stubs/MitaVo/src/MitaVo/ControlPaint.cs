// Stand-in for the MitaVo UI toolkit (headless): paint helpers.
using Veldevik.Drawing;

namespace MitaVo;

public static class ControlPaint
{
    /// <summary>A colour is dark when its HSL lightness is below one half.</summary>
    public static bool IsDark(Color color) => Math.Max(color.R, Math.Max(color.G, color.B)) + Math.Min(color.R, Math.Min(color.G, color.B)) < 255;
}
