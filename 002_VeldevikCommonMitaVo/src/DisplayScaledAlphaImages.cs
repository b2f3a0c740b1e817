using System;
using System.Collections.Generic;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// Represents imagelists that caches its images scaled depending on display scaling settings.
    /// </summary>
    public class DisplayScaledAlphaImages : DisposableObject, IDisposable
    {
        /// <summary>
        /// If is <c>True</c>, images with scale factors equals or lower than <see cref="DisplayScaling.ImageScaleTreshold"/> value
        /// will reset to <c>1f</c> when it is being resized.
        /// Set this property to <c>False</c> to prevent this behavior.
        /// </summary>
        public static bool UseImageScaleTreshold = true;

        /// <summary>
        /// Gets imgaes without any scaling applied.
        /// </summary>
        public AlphaImageList ImagesNotScaled
        {
            get
            {
                return GetImages(1f);
            }
        }

        private Func<AlphaImageList> getImagesFunc;
        private Func<AlphaImageList> getImagesHighDpiFunc;
        private List<(float ScaleFactor, AlphaImageList Images)> images;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayScaledAlphaImages"/>.
        /// </summary>
        /// <param name="getImagesFunc">A function which returns base (for 1x) source images.</param>
        /// <param name="getImagesHighDpiFunc">A function which returns hi DPI (for 2x) source images.</param>
        public DisplayScaledAlphaImages(
            Func<AlphaImageList> getImagesFunc,
            Func<AlphaImageList> getImagesHighDpiFunc)
        {
            this.getImagesFunc = getImagesFunc;
            this.getImagesHighDpiFunc = getImagesHighDpiFunc;
        }

        /// <summary>
        /// Gets images.
        /// </summary>
        public virtual AlphaImageList GetImages(float scaleFactor)
        {
            // Factors at or below the threshold snap to 1 so they reuse the unscaled source
            // instead of producing near-identical copies.
            if (scaleFactor <= DisplayScaling.ImageScaleTreshold && UseImageScaleTreshold)
            {
                scaleFactor = 1f;
            }

            // Cached entries are matched with a tolerance, so 1.4999 and 1.5 hit the same list.
            if (images is not null)
            {
                foreach (var pair in images)
                {
                    if (MathUtils.AreClose(pair.ScaleFactor, scaleFactor))
                        return pair.Images;
                }
            }

            // Sources for 1x and 2x are returned directly and never cached, so ClearCache never
            // disposes them.
            if (MathUtils.AreClose(scaleFactor, 1f))
                return InputImages;

            if (InputImagesHighDpi is not null
                && MathUtils.AreClose(scaleFactor, 2f))
                return InputImagesHighDpi;

            AlphaImageList? imagesToScale = null;

            int scaleDivider = 1;

            // The high DPI set is used only when both sets hold the same number of images;
            // otherwise scaling always starts from the base set.
            if (InputImages?.Images.Count != InputImagesHighDpi?.Images.Count)
            {
                imagesToScale = InputImages;
            }
            else if (InputImagesHighDpi is not null
                && MathUtils.GreaterThanOrClose(scaleFactor, 2f))
            {
                imagesToScale = InputImagesHighDpi;
                // Scaling from the 2x set halves the factor; at 3x a 32 pixel 2x image becomes 32
                // * 1.5 = 48 pixels.
                scaleDivider = 2;
            }
            else
            {
                imagesToScale = InputImages;
            }

            // Null when no base images are available; nothing is cached in that case.
            if (imagesToScale is null)
                return null;

            var scale = scaleFactor;
            if (scaleDivider != 1)
                scale /= scaleDivider;

            SizeI newSize = SizeI.Multiply(imagesToScale.ImageSize, scale).ToSize();
            AlphaImageList newImages = new(imagesToScale.Images, newSize);

            images ??= new List<(float, AlphaImageList)>();

            // The key is the snapped requested factor, not the divided one, so later lookups use
            // the same value.
            images!.Add((scaleFactor, newImages));

            return newImages;
        }

        /// <summary>
        /// Clears the cache.
        /// </summary>
        public void ClearCache()
        {
            if (images is null)
                return;

            foreach (var pair in images)
            {
                // Only lists built by GetImages are in the cache, so disposing them leaves the
                // caller's sources intact.
                pair.Images.Dispose();
            }

            images.Clear();
            // Set to null so the next GetImages call starts a fresh cache.
            images = null;
        }

        /// <summary>
        /// Frees managed resources.
        /// </summary>
        protected override void DisposeManaged()
        {
            ClearCache();
        }

        private AlphaImageList InputImages
        {
            get
            {
                return getImagesFunc.Invoke();
            }
        }

        private AlphaImageList InputImagesHighDpi
        {
            get
            {
                return getImagesHighDpiFunc.Invoke();
            }
        }
    }
}
