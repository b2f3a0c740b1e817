using System;

namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// The source of a parser's code completion answers.
    /// </summary>
    public interface ICodeCompletionRepository
    {
        bool CaseSensitive { get; }

        /// <summary>
        /// Gets the images of the completion items (loaded by <see cref="CodeCompletionRepository.LoadImagesFunc"/>).
        /// </summary>
        IDisposable Images { get; }

        /// <summary>
        /// Gets the code snippets of the language, or null.
        /// </summary>
        ICodeSnippetsProvider GetCodeSnippets(string language);

        /// <summary>
        /// Gets or sets the suffix of the images' resource names (e.g. "_Dark" for a dark theme).
        /// </summary>
        string ImagesResourceNameSuffix { get; set; }
    }
}
