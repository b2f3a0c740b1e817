using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Veldevik.Common.TypeScript
{
    /// <summary>
    /// Represents location of embedded TypeScript type definitions in the assembly.
    /// </summary>
    public class EmbeddedTypeDefinitionsLocation
    {
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="assemblyName">The name of assembly with embedded type definitions.</param>
        /// <param name="fileNames">The file names (with type definitions) in the assembly.</param>
        public EmbeddedTypeDefinitionsLocation(AssemblyName assemblyName, IEnumerable<string> fileNames)
        {
            AssemblyName = assemblyName;
            // The file names are copied to an array, so later changes to the passed sequence do
            // not affect this instance; a null sequence throws here.
            FileNames = fileNames.ToArray();
        }

        /// <summary>
        /// Gets a name of assembly with embedded type definitions.
        /// </summary>
        public AssemblyName AssemblyName { get; private set; }

        /// <summary>
        /// Gets a file names (with type definitions) in the assembly.
        /// </summary>
        public IReadOnlyCollection<string> FileNames { get; private set; }
    }
}
