using Veldevik.Common;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Provides images used by the evaluation results tree.
    /// </summary>
    public static class EvaluationResultsTreeImages
    {
        /// <summary>
        /// Gets default images names (keys).
        /// </summary>
        public static readonly string[] DefaultImageNames =
        {
            "Error",
            "FieldPublic",
            "FieldPrivate",
            "FieldProtected",
            "FieldInternal",
            "PropertyPublic",
            "PropertyPrivate",
            "PropertyProtected",
            "PropertyInternal",
            "StaticMembers",
            "Evaluating",
        };

        /// <summary>
        /// Gets or sets the size of the small image. The default is 16.
        /// </summary>
        public static int SmallImageSize = 16;

        /// <summary>
        /// Gets or sets the size of the large image. The default is 32.
        /// </summary>
        public static int LargeImageSize = 32;

        /// <summary>
        /// Each index is the position in DefaultImageNames. BuildImageList adds images in the same
        /// order, so an index points to the matching image in every list.
        /// </summary>
        private static readonly Dictionary<string, int> ImageIndices = BuildImageIndices(DefaultImageNames);

        private static ImageList? smallImageListDark;
        private static ImageList? smallImageListLight;
        private static ImageList? largeImageListDark;
        private static ImageList? largeImageListLight;

        /// <summary>
        /// Gets or sets the light large image list.
        /// </summary>
        public static ImageList LargeImageListLight
        {
            get
            {
                // Built lazily on first use and cached for the whole process. Changing
                // LargeImageSize later has no effect once the list exists.
                largeImageListLight ??= BuildImageList(DefaultImageNames, isDark: false, LargeImageSize);
                return largeImageListLight;
            }

            // A replacement list must keep the DefaultImageNames order, or the indices from
            // GetImageIndex will point to the wrong images.
            set => largeImageListLight = value;
        }

        /// <summary>
        /// Gets or sets the light small image list.
        /// </summary>
        public static ImageList SmallImageListLight
        {
            get
            {
                // Cached after first use, so a later change to SmallImageSize is ignored.
                smallImageListLight ??= BuildImageList(DefaultImageNames, isDark: false, SmallImageSize);
                return smallImageListLight;
            }

            set => smallImageListLight = value;
        }

        /// <summary>
        /// Gets or sets the dark small image list.
        /// </summary>
        public static ImageList SmallImageListDark
        {
            get
            {
                // Cached after first use, so a later change to SmallImageSize is ignored.
                smallImageListDark ??= BuildImageList(DefaultImageNames, isDark: true, SmallImageSize);
                return smallImageListDark;
            }

            set => smallImageListDark = value;
        }

        /// <summary>
        /// Gets or sets the dark large image list.
        /// </summary>
        public static ImageList LargeImageListDark
        {
            get
            {
                // Cached after first use, so a later change to LargeImageSize is ignored.
                largeImageListDark ??= BuildImageList(DefaultImageNames, isDark: true, LargeImageSize);
                return largeImageListDark;
            }

            set => largeImageListDark = value;
        }

        /// <summary>
        /// Returns the <see cref="ImageList"/> by <b>isDark</b> and <b>isLarge</b> parameters.
        /// </summary>
        /// <param name="isDark">If <see langword="true"/> returns dark set of images,
        /// <see langword="false"/> - light set of images</param>
        /// <param name="isLarge">If <see langword="true"/> returns large set of images,
        /// <see langword="false"/> - small set of images</param>
        /// <returns></returns>
        public static ImageList GetImages(bool isDark, bool isLarge)
        {
            if (isDark)
            {
                if (isLarge)
                    return LargeImageListDark;
                return SmallImageListDark;
            }

            if (isLarge)
                return LargeImageListLight;
            return SmallImageListLight;
        }

        /// <summary>
        /// Gets error image index.
        /// </summary>
        /// <returns></returns>
        public static int GetErrorImageIndex()
        {
            return GetImageIndex("Error");
        }

        /// <summary>
        /// Gets image index by name, or <c>-1</c> if image with such name was not found. Default images names:
        /// "Error", "FieldPublic", "FieldPrivate", "FieldProtected", "FieldInternal", "PropertyPublic",
        /// "PropertyPrivate", "PropertyProtected", "PropertyInternal", "StaticMembers", "Evaluating".
        /// </summary>
        /// <param name="imageName">The name of image.</param>
        /// <returns></returns>
        public static int GetImageIndex(string imageName)
        {
            if (ImageIndices.TryGetValue(imageName, out int index))
                return index;
            // A -1 index is returned for names not in DefaultImageNames, including the empty
            // string that GetImageName returns for unsupported results.
            return -1;
        }

        private static ImageList BuildImageList(IEnumerable<string> imageNames, bool isDark, int size)
        {
            var list = new ImageList
            {
                ImageSize = size,
            };
            foreach (var name in imageNames)
            {
                var image = LoadImage(name);
                // Every name adds exactly one image, even when it falls back to the empty image,
                // so list positions stay aligned with ImageIndices.
                list.AddSvg(image, isDark);
            }

            return list;
        }

        private static SvgImage LoadImage(string imageName)
        {
            switch (imageName)
            {
                case "Error":
                    return KnownColorSvgImages.ImgError;
                case "Evaluating":
                    return KnownDebugSvgImages.ImgEvaluating;
                case "FieldInternal":
                    return KnownDebugSvgImages.ImgFieldInternal;
                case "FieldPrivate":
                    return KnownDebugSvgImages.ImgFieldPrivate;
                case "FieldProtected":
                    return KnownDebugSvgImages.ImgFieldProtected;
                case "FieldPublic":
                    return KnownDebugSvgImages.ImgFieldPublic;
                case "PropertyInternal":
                    return KnownDebugSvgImages.ImgPropertyInternal;
                case "PropertyPrivate":
                    return KnownDebugSvgImages.ImgPropertyPrivate;
                case "PropertyProtected":
                    return KnownDebugSvgImages.ImgPropertyProtected;
                case "PropertyPublic":
                    return KnownDebugSvgImages.ImgPropertyPublic;
                case "StaticMembers":
                    return KnownDebugSvgImages.ImgStaticMembers;
                default:
                    // Unknown names get an empty image rather than being skipped, which keeps the
                    // list positions intact.
                    return KnownSvgImages.ImgEmpty;
            }
        }

        private static Dictionary<string, int> BuildImageIndices(IEnumerable<string> imageNames)
        {
            Dictionary<string, int> result = new Dictionary<string, int>();
            int index = 0;
            foreach (var imageName in imageNames)
            {
                // Dictionary.Add throws on a duplicate name, so the names in the list must be
                // unique.
                result.Add(imageName, index++);
            }

            return result;
        }
    }
}
