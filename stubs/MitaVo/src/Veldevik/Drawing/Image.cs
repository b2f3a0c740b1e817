// Stand-in for the MitaVo UI toolkit (headless): an image; it has a size but no pixels, as nothing is shown.
namespace Veldevik.Drawing;

public abstract class Image : MitaVo.DisposableObject
{
    protected Image(SizeI size) => Size = size;

    public SizeI Size { get; private set; }

    public int Width => Size.Width;

    public int Height => Size.Height;

    /// <summary>Resizes each image by the scale factor.</summary>
    public static void ScaleImages(float scale, params Image[] images)
    {
        foreach (var image in images)
            image.Size = SizeI.Multiply(image.Size, scale).ToSize();
    }

    public SizeD SizeDip(float scaleFactor) => new(Width / scaleFactor, Height / scaleFactor);
}
