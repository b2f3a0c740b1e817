// Stand-in for the MitaVo UI toolkit (headless): system facts: the working area is the primary display's bounds.
using Veldevik.Drawing;

namespace MitaVo;

public static class SystemInformation
{
    public static RectD WorkingArea => Display.Primary.BoundsDip;
}
