// Stand-in for the MitaVo UI toolkit (headless): an area of a surface, held as its bounding rectangle.
namespace Veldevik.Drawing;

public class Region(RectD bounds)
{
    public RectD GetBounds(Graphics graphics) => bounds;
}
