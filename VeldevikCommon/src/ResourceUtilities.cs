using System.IO;
using System.Reflection;
using System.Text;

namespace Veldevik.Common
{
    /// <summary>
    /// Reads embedded resources.
    /// </summary>
    public static class ResourceUtilities
    {
        /// <summary>
        /// The text of the resource, read as UTF-8 (or detected from its byte order mark) when no
        /// encoding is given; null when the assembly has no such resource.
        /// </summary>
        public static string? ResourceToString(Assembly assembly, string resourceName, Encoding? encoding)
        {
            using var stream = assembly.GetManifestResourceStream(resourceName);
            if (stream == null)
                return null;
            using var reader = new StreamReader(stream, encoding ?? Encoding.UTF8);
            return reader.ReadToEnd();
        }
    }
}
