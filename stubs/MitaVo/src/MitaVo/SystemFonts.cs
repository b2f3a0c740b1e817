// Stand-in for the MitaVo UI toolkit (headless): the system's fonts.
using Veldevik.Drawing;

namespace MitaVo;

public static class SystemFonts
{
    public static Font MenuFont => AbstractControl.DefaultFont;
}
