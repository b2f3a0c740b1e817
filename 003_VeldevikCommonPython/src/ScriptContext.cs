using System.Globalization;

namespace Veldevik.Common.Python
{
    /// <summary>
    /// Stores extra information about Python script being parsed.
    /// </summary>
    public class ScriptContext
    {
        /// <summary>
        /// The paths are copied to an array, so later changes to the source sequence are not seen.
        /// </summary>
        public ScriptContext(IEnumerable<string> scriptFilePaths)
        {
            ScriptFilePaths = scriptFilePaths.ToArray();
        }

        public string[] ScriptFilePaths { get; private set; }

        /// <summary>
        /// Null lets resource lookups fall back to the default culture handling.
        /// </summary>
        public CultureInfo? CurrentCulture { get; set; }
    }
}
