using System;

namespace Veldevik.Common.Projects.DotNet
{
    /// <summary>
    /// A kind of project whose files are known by their extension.
    /// </summary>
    public abstract class DotNetProject
    {
        /// <summary>
        /// The extension, without the dot, of the project's files.
        /// </summary>
        public abstract string DefaultExtension { get; }

        protected virtual bool IsProjectFile(string fileName)
        {
            return fileName.EndsWith("." + DefaultExtension, StringComparison.OrdinalIgnoreCase);
        }
    }
}
