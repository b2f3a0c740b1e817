namespace Veldevik.Scripter.Integration.MitaVo
{
    /// <summary>Extension methods for <see cref="IDebugEditContainer"/>.</summary>
    public static class DebugCodeEditContainerExtensions
    {
        /// <summary>Enumerates the file names of all editors in the container.</summary>
        /// <param name="container">The container to enumerate.</param>
        /// <returns>An enumerable of file names.</returns>
        public static IEnumerable<string> EnumFileNames(this IDebugEditContainer container)
        {
            // Deferred: the names are read from Editors only while the result is being enumerated,
            // not when this method is called.
            foreach (var s in container.Editors)
            {
                yield return s.FileName;
            }
        }

        /// <summary>Creates a dictionary that maps file names to editor instances (case-insensitive).</summary>
        /// <param name="container">The container of editors.</param>
        /// <returns>An <see cref="IDictionary{TKey, TValue}"/> keyed by file name.</returns>
        public static IDictionary<string, DebugCodeEdit> ToFileNameEditorDictionary(this IDebugEditContainer container)
        {
            // Keys ignore case, so "Main.cs" and "main.cs" are the same entry.
            var result = new Dictionary<string, DebugCodeEdit>(StringComparer.OrdinalIgnoreCase);
            foreach (var ed in container.Editors)
            {
                // The indexer overwrites rather than throwing, so when two editors share a file
                // name, differing only in case or not at all, the later editor in enumeration
                // order wins.
                result[ed.FileName] = ed;
            }

            return result;
        }
    }
}
