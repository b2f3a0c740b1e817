using System.IO;

namespace Veldevik.Common
{
    /// <summary>
    /// An object that can load its content from text.
    /// </summary>
    public interface IImport
    {
        /// <summary>
        /// Loads the content from the reader.
        /// </summary>
        void LoadStream(TextReader reader);
    }
}
