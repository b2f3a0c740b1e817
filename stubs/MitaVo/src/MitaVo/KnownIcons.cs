// Stand-in for the MitaVo UI toolkit (headless): the known window icons, blank placeholders.
using Veldevik.Drawing;

namespace MitaVo;

public static class KnownIcons
{
    public static ImageSet Default { get; } = ImageSet.FromImage(new Bitmap(32, 32, 32));
}
