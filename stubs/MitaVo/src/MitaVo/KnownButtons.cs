// Stand-in for the MitaVo UI toolkit (headless): images and captions of the known buttons; images are blank placeholders.
using Veldevik.Drawing;

namespace MitaVo;

public static class KnownButtons
{
    public static KnownButtonInfo? GetInfo(KnownButton button) => new(button.ToString(), new SvgImage());
}
