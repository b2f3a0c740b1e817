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

    /// <summary>Adds the image rendered at the list's size.</summary>
    public void AddSvg(SvgImage image, bool isDark) => Images.Add(image.AsNormal(ImageSize.Width, isDark).Image);
}
