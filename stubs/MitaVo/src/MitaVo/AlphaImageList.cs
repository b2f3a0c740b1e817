// Stand-in for the MitaVo UI toolkit (headless): a list of images of one size; it owns copies of the images at that size.
using Veldevik.Drawing;

namespace MitaVo;

public class AlphaImageList(IEnumerable<Image> images, SizeI imageSize) : DisposableObject
{
    public SizeI ImageSize => imageSize;

    public IReadOnlyList<Image> Images { get; } = images.Select(i => (Image)new Bitmap(i, imageSize)).ToList();

    protected override void DisposeManaged()
    {
        foreach (var image in Images)
            image.Dispose();
    }
}
