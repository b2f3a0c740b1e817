namespace Veldevik.Common
{
    /// <summary>
    /// Which set of images the program shows.
    /// </summary>
    public static class DisplayImages
    {
        /// <summary>
        /// Whether the large (high-DPI) images are shown.
        /// </summary>
        public static bool UseLargeImages { get; set; }
    }
}
