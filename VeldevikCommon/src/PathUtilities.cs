using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Veldevik.Common
{
    /// <summary>
    /// File and folder name helpers.
    /// </summary>
    public static class PathUtilities
    {
        [Flags]
        public enum GenTempFileNameFlags
        {
            None = 0,

            /// <summary>
            /// The name holds letters only, so that it can also serve as an identifier, such as a
            /// Python module name.
            /// </summary>
            UseAlpha = 1,
        }

        /// <summary>
        /// Returns a path in the temporary folder, with the given extension, at which no file
        /// exists yet.
        /// </summary>
        public static string GenTempFileName(string extension, GenTempFileNameFlags flags = GenTempFileNameFlags.None)
        {
            var random = new Random();
            while (true)
            {
                string name;
                if ((flags & GenTempFileNameFlags.UseAlpha) != 0)
                {
                    var chars = new char[16];
                    for (int i = 0; i < chars.Length; i++)
                        chars[i] = (char)('a' + random.Next(26));
                    name = new string(chars);
                }
                else
                {
                    name = Guid.NewGuid().ToString("N");
                }

                var result = Path.Combine(Path.GetTempPath(), name + extension);
                if (!File.Exists(result))
                    return result;
            }
        }

        /// <summary>
        /// The file extension of a native shared library on this platform.
        /// </summary>
        public static string GetLibraryExtension()
        {
            if (Consts.IsWindows)
                return ".dll";
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                return ".dylib";
            return ".so";
        }

        public static string GetTempPath() => Path.GetTempPath();

        /// <summary>
        /// Opens the folder in the platform's file manager.
        /// </summary>
        public static void OpenFolderInFileExplorer(string path)
        {
            var program = Consts.IsWindows ? "explorer" : RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? "open" : "xdg-open";
            Process.Start(new ProcessStartInfo(program, "\"" + path + "\"") { UseShellExecute = false });
        }

        /// <summary>
        /// Gets whether the path is not empty and holds no character that paths cannot hold.
        /// </summary>
        public static bool IsPathValid(string path) => !string.IsNullOrWhiteSpace(path) && path.IndexOfAny(Path.GetInvalidPathChars()) < 0;

        /// <summary>
        /// Whether the path ends with the extension (given with its dot).
        /// </summary>
        public static bool HasExtension(string path, string extension, StringComparison comparison)
            => string.Equals(Path.GetExtension(path), extension, comparison);

        /// <summary>
        /// Reads the size of a file in bytes; false when the file cannot be read.
        /// </summary>
        public static bool TryGetFileSize(string fileName, out long size)
        {
            try
            {
                size = new FileInfo(fileName).Length;
                return true;
            }
            catch (Exception)
            {
                size = 0;
                return false;
            }
        }
    }
}
