using System;
using System.Collections.Generic;
using System.IO;

namespace Veldevik.Common.TypeScript.Compiler
{
    /// <summary>
    /// Finds user-supplied .d.ts files by file name alone across the configured search paths.
    /// </summary>
    public class UserDefinedTypeDefinitionsLoader
    {
        private readonly ITypeDefinitionsLocator typeDefinitionsLocator;

        public UserDefinedTypeDefinitionsLoader(ITypeDefinitionsLocator typeDefinitionsLocator)
        {
            this.typeDefinitionsLocator = typeDefinitionsLocator;
        }

        /// <summary>
        /// Tries to load module.
        /// </summary>
        /// <param name="requestedFilePath">File path of requested file. Relative or absolute.
        /// For example: './myFile.d.ts'</param>
        /// <returns>Typedef file content or null if file doesn't exist</returns>
        public string TryLoadModule(string requestedFilePath)
        {
            var effectivePath = this.GetModuleEffectiveFileName(requestedFilePath);

            if (effectivePath != null)
            {
                // The path came from a File.Exists check, but the file can still vanish before
                // this read and throw.
                return File.ReadAllText(effectivePath);
            }

            return null;
        }

        /// <summary>
        /// This function returns full path to module file.
        /// It doesn't check whether file really exist.
        /// </summary>
        /// <param name="requestedFilePath">File requested name</param>
        /// <returns>Module full file name. If module can not  be resolved returns null</returns>
        public string GetModuleEffectiveFileName(string requestedFilePath)
        {
            if (!requestedFilePath.EndsWith(".d.ts", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            return this.FindTypedefFilePath(requestedFilePath);
        }

        private string FindTypedefFilePath(string requestedPath)
        {
            var typedefsPaths = this.GetEffectiveSearchPaths();

            // Only the file name is kept, so './a/x.d.ts' and './b/x.d.ts' resolve to the same
            // file.
            var fileName = Path.GetFileName(requestedPath);
            // The first existing match wins, so search-path order decides which of two same-named
            // files is used.
            foreach (var typedefPath in typedefsPaths)
            {
                var localPath = Path.Combine(typedefPath, fileName);

                if (File.Exists(localPath))
                {
                    return localPath;
                }
            }

            return null;
        }

        private IEnumerable<string> GetEffectiveSearchPaths()
        {
            var searchPaths = new List<string>();

            var projectDirectory = this.typeDefinitionsLocator.ProjectDirectory;

            if (this.typeDefinitionsLocator.TypeDefinitionsSearchPaths != null)
            {
                foreach (var typeDefinitionsSearchPath in this.typeDefinitionsLocator.TypeDefinitionsSearchPaths)
                {
                    // Each path is tried as given first (relative to the process working directory
                    // when relative), then under the project directory.
                    searchPaths.Add(typeDefinitionsSearchPath);

                    if (projectDirectory != null && !Path.IsPathRooted(typeDefinitionsSearchPath))
                    {
                        searchPaths.Add(Path.Combine(projectDirectory, typeDefinitionsSearchPath));
                    }
                }
            }

            // The project directory itself is searched last, after all configured paths.
            if (projectDirectory != null)
            {
                searchPaths.Add(projectDirectory);
            }

            return searchPaths;
        }
    }
}
