using System;
using System.Collections.Generic;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// Allows to get a <see cref="Drawing.Image"/> optimized for HighDPI displays.
    /// </summary>
    /// <remarks>
    /// Saves the scaled image to avoid having to scale every time.
    /// </remarks>
    public class DisplayScaledImage : IDisposable
    {
        /// <summary>
        /// Optimized <see cref="Drawing.Image"/> for HighDPI displays.
        /// </summary>
        private DisplayScaledImagesByKey<int> image;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayScaledImage"/> class.
        /// </summary>
        /// <param name="getImageFunc">Returns default <see cref="Image"/>.</param>
        /// <param name="getImageHighDpiFunc">Returns HighDPI version of <see cref="Image"/>.</param>
        public DisplayScaledImage(Func<Image> getImageFunc, Func<Image> getImageHighDpiFunc)
        {
            // The key is ignored. Both funcs always give the same image, so key 0 is the only
            // cache entry.
            image = new(_ => getImageFunc(), _ => getImageHighDpiFunc());
        }

	    /// <summary>
	    /// Gets optimized <see cref="Drawing.Image"/> for HighDPI displays.
	    /// </summary>
	    /// <remarks>
	    /// Returns the exact <see cref="GetImageFunc"/> result if <see cref="DisplayScaling.NeedImageScaling"/> is off.
	    /// </remarks>
	    public Image ImageNotScaled => image.GetImageNotScaled(0);

        /// <summary>
        /// Gets optimized <see cref="Drawing.Image"/> for HighDPI displays.
        /// </summary>
        /// <remarks>
        /// Returns the exact <see cref="GetImageFunc"/> result if <see cref="DisplayScaling.NeedImageScaling"/> is off.
        /// </remarks>
        public virtual Image? Image => image.GetImage(0);

        /// <inheritdoc/>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <inheritdoc cref="IDisposable.Dispose"/>
        protected virtual void Dispose(bool disposing)
        {
            // Only the cached scaled clones are disposed. Images returned by the funcs stay owned
            // by their callers.
            if (disposing)
                image.Dispose();
        }
    }

    /// <summary>
    /// Allows to get a <see cref="Drawing.Image"/> optimized for HighDPI displays.
    /// </summary>
    /// <remarks>
    /// Saves the scaled image to avoid having to scale every time.
    /// </remarks>
    /// <typeparam name="TKey">Key type used to get images.</typeparam>
    public class DisplayScaledImagesByKey<TKey> : IDisposable
    {
        /// <summary>
        /// Optimized <see cref="Drawing.Image"/> instances for HighDPI displays.
        /// </summary>
        private Dictionary<TKey, Image> imagesHighDpiScaled = new();

        /// <summary>
        /// Optimized <see cref="Drawing.Image"/> instances for low DPI displays.
        /// </summary>
        private Dictionary<TKey, Image> imagesScaled = new();

        /// <summary>
        /// Gets default <see cref="Drawing.Image"/>.
        /// </summary>
        private GetImageFunc getImageFunc;

        /// <summary>
        /// Gets HighDPI version of <see cref="Drawing.Image"/>.
        /// </summary>
        private GetImageFunc getImageHighDpiFunc;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayScaledImagesByKey{TKey}"/> class.
        /// </summary>
        /// <param name="getImageFunc">Returns default <see cref="Image"/>.</param>
        /// <param name="getImageHighDpiFunc">Returns HighDPI version of <see cref="Image"/>.</param>
        public DisplayScaledImagesByKey(GetImageFunc getImageFunc, GetImageFunc getImageHighDpiFunc)
        {
            this.getImageFunc = getImageFunc;
            this.getImageHighDpiFunc = getImageHighDpiFunc;
        }

	    /// <summary>
	    /// Gets optimized <see cref="Drawing.Image"/> for HighDPI displays.
	    /// </summary>
	    /// <remarks>
	    /// Returns the exact <see cref="GetImageFunc"/> result if <see cref="DisplayScaling.NeedImageScaling"/> is off.
	    /// </remarks>
	    public Image? GetImageNotScaled(TKey key) => GetImageEffective(key, false);

        /// <summary>
        /// Gets optimized <see cref="Drawing.Image"/> for HighDPI displays.
        /// </summary>
        /// <remarks>
        /// Returns the exact <see cref="GetImageFunc"/> result if <see cref="DisplayScaling.NeedImageScaling"/> is off.
        /// </remarks>
        public virtual Image? GetImage(TKey key) => GetImageEffective(key, true);

        /// <inheritdoc/>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <inheritdoc cref="IDisposable.Dispose"/>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each cached image is a clone made by CloneAndAutoScaleImage, so disposing it is
                // safe for the source images.
                foreach (var kv in imagesScaled)
                    kv.Value.Dispose();
                imagesScaled.Clear();

                foreach (var kv in imagesHighDpiScaled)
                    kv.Value.Dispose();
                imagesHighDpiScaled.Clear();
            }
        }

        /// <summary>
        /// Calls <see cref="getImageFunc"/> to get default image.
        /// </summary>
        /// <param name="key">Image key.</param>
        /// <returns>Default image or <c>null</c> if it is not available.</returns>
        private Image? GetInputImage(TKey key) => getImageFunc(key);

        /// <summary>
        /// Calls <see cref="getImageHighDpiFunc"/> to get HighDPI image.
        /// </summary>
        /// <param name="key">Image key.</param>
        /// <returns>HighDPI image or <c>null</c> if it is not available.</returns>
        private Image? GetInputImageHighDpi(TKey key) => getImageHighDpiFunc(key);

        /// <summary>
        /// Gets <see cref="Drawing.Image"/> suitable for high DPI displays.
        /// </summary>
        /// <param name="key">Image key.</param>
        /// <returns>Scaled image or <c>null</c> if it is not available.</returns>
        private Image? GetImageHighDpiScaled(TKey key)
        {
            // A null input is not cached, so the func is called again on every request until it
            // returns an image.
            if (!imagesHighDpiScaled.TryGetValue(key, out var image))
            {
                var input = GetInputImageHighDpi(key);
                if (input is not null)
                {
                    // The high-DPI source is scaled with a factor of 2, so it is treated as drawn
                    // at twice the base resolution.
                    image = DisplayImageScaling.CloneAndAutoScaleImage(input, 2f);
                    imagesHighDpiScaled.Add(key, image);
                }
            }

            return image;
        }

        /// <summary>
        /// Gets <see cref="Drawing.Image"/> suitable for low DPI displays.
        /// </summary>
        /// <param name="key">Image key.</param>
        /// <returns>Scaled image or <c>null</c> if it is not available.</returns>
        private Image? GetImageScaled(TKey key)
        {
            if (!imagesScaled.TryGetValue(key, out var image))
            {
                var input = GetInputImage(key);
                if (input is not null)
                {
                    image = DisplayImageScaling.CloneAndAutoScaleImage(input);
                    imagesScaled.Add(key, image);
                }
            }

            return image;
        }

        /// <summary>
        /// Gets scaled or unscaled <see cref="Image"/> depending on
        /// <see cref="DisplayScaling.NeedImageScaling"/>.
        /// </summary>
        /// <param name="key">Image key.</param>
        /// <param name="scaled">Whether should return the scaled image.</param>
        /// <returns>Image or <c>null</c> if it is not available.</returns>
        private Image? GetImageEffective(TKey key, bool scaled)
        {
            // Both funcs are called on every request, even when a cached result is returned.
            // Callers should keep them cheap.
            Image? general = GetInputImage(key);
            Image? @new = GetInputImageHighDpi(key);

            // Without a high-DPI source the scaled base image is returned whatever
            // NeedImageScaling is set to, and whatever the scaled argument is.
            if (general is not null && @new is null)
            {
                return GetImageScaled(key);
            }

            if (!DisplayScaling.NeedImageScaling)
            {
                // With scaling off, the raw base image is returned uncached. It may be null even
                // when a high-DPI image exists.
                return general;
            }

            Image? highDpiImage = GetImageHighDpiScaled(key);

            // scaled selects the cached scaled clone. Otherwise the raw high-DPI image from the
            // func is returned, not a copy.
            return scaled ? highDpiImage : @new;
        }

        /// <summary>
        /// Gets image by key.
        /// </summary>
        /// <param name="key">Image key.</param>
        /// <returns>Image or <c>null</c> if it is not available.</returns>
        public delegate Image? GetImageFunc(TKey key);
    }
}
