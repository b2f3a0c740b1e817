using System.Collections.Generic;
using System.Linq;

namespace Veldevik.Scripter.TypeScript
{
    /// <summary>
    /// A compiled script: its JavaScript files, in the order they run.
    /// </summary>
    public class FileRunnableScript
    {
        public FileRunnableScript(IEnumerable<CompiledFile> files)
        {
            Files = files.ToArray();
        }

        public IReadOnlyList<CompiledFile> Files { get; }
    }
}
