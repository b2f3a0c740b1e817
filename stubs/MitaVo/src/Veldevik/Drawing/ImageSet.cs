// Stand-in for the MitaVo UI toolkit (headless): a set of images shown for one item.
namespace Veldevik.Drawing;

public class ImageSet(Image image)
{
    public Image Image => image;

    public static ImageSet FromImage(Image image) => new(image);
}
