using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Veldevik.Common;

namespace Veldevik.Syntax.CodeCompletion
{
    /// <see cref="ICodeSnippetsProvider"/>
    public class CodeSnippets : Dictionary<string, string>, ICodeSnippetsProvider, IImport
    {
        /// <summary>
        /// Loads snippets in the Visual Studio snippet format: each CodeSnippet element adds the
        /// Code of its Snippet under the Title of its Header.
        /// </summary>
        public void LoadStream(TextReader reader)
        {
            foreach (var snippet in XDocument.Load(reader).Descendants().Where(x => x.Name.LocalName == "CodeSnippet"))
            {
                string Find(string name) => snippet.Descendants().FirstOrDefault(x => x.Name.LocalName == name)?.Value;
                this[Find("Title") ?? string.Empty] = Find("Code");
            }
        }
    }
}
