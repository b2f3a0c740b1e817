using System;
using System.Collections.Generic;
using System.Linq;

namespace Veldevik.Syntax.CodeCompletion
{
    /// <see cref="ICodeCompletionProvider"/>
    public class CodeCompletionProvider : List<IListMember>, ICategorizedCodeCompletionProvider
    {
        public IDisposable Images { get; set; }

        /// <summary>
        /// Gets the categories of the items, each once, in the order they first occur.
        /// </summary>
        public IEnumerable<CodeCompletionCategory> GetAvailableCategories()
        {
            return this.Select(x => x.Category).Where(x => x != null).Distinct();
        }
    }
}
