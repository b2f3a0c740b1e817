using System;
using System.Collections.Generic;

namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// A provider whose items belong to categories.
    /// </summary>
    public interface ICategorizedCodeCompletionProvider : ICodeCompletionProvider
    {
        /// <summary>
        /// Gets the images of the categories.
        /// </summary>
        IDisposable Images { get; }

        IEnumerable<CodeCompletionCategory> GetAvailableCategories();
    }
}
