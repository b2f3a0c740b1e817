using System.Collections.Generic;

namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// The items a code completion box lists.
    /// </summary>
    public interface ICodeCompletionProvider : IList<IListMember>
    {
    }
}
