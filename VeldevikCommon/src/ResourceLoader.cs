using System;
using System.IO;

namespace Veldevik.Common
{
    /// <summary>
    /// Opens resources named by a URL.
    /// </summary>
    public static class ResourceLoader
    {
        /// <summary>
        /// Opens the file that a path or file URL names; when it cannot be opened, returns the default
        /// function's stream, or null without one.
        /// </summary>
        public static Stream? StreamFromUrlOrDefault(string url, Func<Stream>? getDefault)
        {
            try
            {
                return File.OpenRead(Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.IsFile ? uri.LocalPath : url);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                return getDefault?.Invoke();
            }
        }
    }
}
