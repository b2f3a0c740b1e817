// Stand-in for the MitaVo UI toolkit (headless): a list of images of one size.
using Veldevik.Drawing;

namespace MitaVo;

public class ImageList
{
    public SizeI ImageSize { get; set; }

    public List<Image> Images { get; } = [];

    /// <summary>There is no screen: nothing is painted.</summary>
    public void Draw(Graphics graphics, int x, int y, int index)
    {
    }
}
