using System;
using System.Drawing;

namespace Veldevik.Common
{
    /// <summary>
    /// Scales pixel sizes to the display's DPI scale (<see cref="Settings"/>; none means scale 1).
    /// </summary>
    public static class DisplayScaling
    {
        /// <summary>
        /// Scales at or below this one use the normal images; above it the high-DPI ones.
        /// </summary>
        public static float ImageScaleTreshold = 1.25f;

        public static DisplayScalingSettings? Settings { get; set; }

        /// <summary>
        /// Whether images must be scaled: the display's scale is above <see cref="ImageScaleTreshold"/>.
        /// </summary>
        public static bool NeedImageScaling => ScaleFactor > ImageScaleTreshold;

        private static float ScaleFactor => Settings?.ScaleFactor ?? 1f;

        /// <summary>
        /// Scales a size made for scale 1 to the display's scale.
        /// </summary>
        public static Size AutoScale(Size size) => AutoScale(size, 1f);

        /// <summary>
        /// Scales a pixel length made for scale 1 to the display's scale.
        /// </summary>
        public static int AutoScale(int value) => (int)Math.Round(value * ScaleFactor);

        /// <summary>
        /// Scales a pixel length at the display's scale back to scale 1.
        /// </summary>
        public static int AutoDeScale(int value) => (int)Math.Round(value / ScaleFactor);

        /// <summary>
        /// Scales a size made for the scale <paramref name="scaleFrom"/> to the display's scale.
        /// </summary>
        public static Size AutoScale(Size size, float scaleFrom)
        {
            var factor = ScaleFactor / scaleFrom;
            return new Size((int)Math.Round(size.Width * factor), (int)Math.Round(size.Height * factor));
        }
    }
}
