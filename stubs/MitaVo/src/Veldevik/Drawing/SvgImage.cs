// Stand-in for the MitaVo UI toolkit (headless): a vector image; it has no content, as nothing is shown.
namespace Veldevik.Drawing;

public class SvgImage
{
}
