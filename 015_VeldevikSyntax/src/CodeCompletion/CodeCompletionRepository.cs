using System;
using System.Reflection;

namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// The base of the code completion repositories.
    /// </summary>
    public class CodeCompletionRepository : ICodeCompletionRepository, IDisposable
    {
        public CodeCompletionRepository(bool caseSensitive, ISyntaxTree syntaxTree)
        {
            CaseSensitive = caseSensitive;
        }

        /// <summary>
        /// Gets or sets how the host loads an image list from an embedded resource (assembly,
        /// resource name); while null, no images are loaded.
        /// </summary>
        public static Func<Assembly, string, IDisposable> LoadImagesFunc { get; set; }

        /// <summary>
        /// Gets or sets the suffix of the image resources' names, e.g. for a dark theme.
        /// </summary>
        public static string ImagesResourceNameSuffix { get; set; } = string.Empty;

        public bool CaseSensitive { get; }

        string ICodeCompletionRepository.ImagesResourceNameSuffix
        {
            get => ImagesResourceNameSuffix;
            set => ImagesResourceNameSuffix = value;
        }

        public virtual IDisposable Images => null;

        public virtual IDisposable ImagesHighDpi => null;

        /// <summary>
        /// Gets the images that lists get.
        /// </summary>
        protected IDisposable ScaledImages => Images;

        public virtual ICodeSnippetsProvider GetCodeSnippets(string language)
        {
            return null;
        }

        /// <summary>
        /// Disposes the images.
        /// </summary>
        public virtual void Dispose()
        {
            Images?.Dispose();
            ImagesHighDpi?.Dispose();
        }

        /// <summary>
        /// Loads the images through <see cref="LoadImagesFunc"/>.
        /// </summary>
        protected virtual void LoadImages()
        {
        }
    }
}
