using System.Collections.Generic;

namespace Veldevik.Syntax
{
    /// <summary>
    /// The text changes a formatting step makes, for the editor to apply and undo.
    /// </summary>
    public interface ITextUndoList : IList<ITextUndo>
    {
    }
}
