using System.Linq;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// Contains methods for the images scaled to current DPI (not modifies).
    /// </summary>
    public static class DisplayImageScaling
    {
        /// <summary>
        /// Clones images, resize them to match current display DPI settings.
        /// </summary>
        /// <param name="images">Images.</param>
        public static ImageList CloneAndAutoScaleImageList(ImageList images)
        {
            // The target size comes from DisplayScaling.AutoScale applied to the list's own
            // ImageSize; each image is redrawn rather than shared.
            return CloneAndScaleImageList(images, DisplayScaling.AutoScale(images.ImageSize));
        }

        /// <summary>
        /// Clones images, resize them to match specific DPI.
        /// </summary>
        /// <param name="images">Images.</param>
        /// <param name="scaleFrom">Scale factor we are converting from.</param>
        public static ImageList CloneAndAutoScaleImageList(
            ImageList images,
            float scaleFrom)
        {
            return CloneAndScaleImageList(images, DisplayScaling.AutoScale(images.ImageSize, scaleFrom));
        }

        /// <summary>
        /// Clones images, resize them to match current display DPI settings.
        /// </summary>
        /// <param name="images">Images.</param>
        public static AlphaImageList CloneAndAutoScaleImageList(AlphaImageList images)
        {
            // Unlike the ImageList overloads, this passes the source images straight to the
            // AlphaImageList constructor with the new size instead of redrawing each one.
            return new(images.Images, DisplayScaling.AutoScale(images.ImageSize));
        }

        /// <summary>
        /// Clones images, resize them to match specific DPI.
        /// </summary>
        /// <param name="images">Images.</param>
        /// <param name="scaleFrom">Scale factor we are converting from.</param>
        public static AlphaImageList CloneAndAutoScaleImageList(
            AlphaImageList images,
            float scaleFrom)
        {
            return new(images.Images, DisplayScaling.AutoScale(images.ImageSize, scaleFrom));
        }

        /// <summary>
        /// Clones image, resize it to match current display DPI settings.
        /// </summary>
        /// <param name="image">Image.</param>
        public static Image CloneAndAutoScaleImage(Image image)
        {
            return CloneAndScaleImage(image, DisplayScaling.AutoScale(image.Size));
        }

        /// <summary>
        /// Clones image, resize it to match specific DPI.
        /// </summary>
        /// <param name="image">Image.</param>
        /// <param name="scaleFrom">Scale factor we are converting from.</param>
        public static Image CloneAndAutoScaleImage(
            Image image,
            float scaleFrom)
        {
            return CloneAndScaleImage(image, DisplayScaling.AutoScale(image.Size, scaleFrom));
        }

        private static Image CloneAndScaleImage(Image image, SizeI newSize)
        {
            return new Bitmap(image, newSize);
        }

        /// <summary>
        /// Every image is first drawn at the source size into a 32-bit bitmap, then stretched into
        /// a second 32-bit bitmap of the new size; the new list owns the stretched bitmaps.
        /// </summary>
        private static ImageList CloneAndScaleImageList(ImageList images, SizeI newSize)
        {
            ImageList newList = new();
            newList.ImageSize = newSize;

            for (int i = 0; i < images.Images.Count; i++)
            {
                using Bitmap bitmap = new(images.ImageSize.Width, images.ImageSize.Height, 32);

                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // Drawing through the list renders image i at its stored size, so the
                    // intermediate bitmap must match images.ImageSize.
                    images.Draw(graphics, 0, 0, i);
                }

                // Not disposed here because ownership passes to newList.
                var image = new Bitmap(newSize.Width, newSize.Height, 32);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.InterpolationMode = InterpolationMode.Default;
                    graphics.DrawImage(
                        bitmap,
                        new RectD(0, 0, newSize.Width, newSize.Height));
                }

                newList.Images.Add(image);
            }

            return newList;
        }
    }
}
