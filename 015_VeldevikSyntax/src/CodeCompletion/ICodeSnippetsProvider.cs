using System.Collections.Generic;

namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// The code snippets of a language: the code of each snippet by its title.
    /// </summary>
    public interface ICodeSnippetsProvider : IReadOnlyDictionary<string, string>
    {
    }
}
