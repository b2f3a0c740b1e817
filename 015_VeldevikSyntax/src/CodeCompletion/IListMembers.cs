using System;
using System.Collections.Generic;

namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// A completion list.
    /// </summary>
    public interface IListMembers : ICodeCompletionProvider
    {
        /// <summary>
        /// Occurs when the list closes; handlers may change what happens to the typed key.
        /// </summary>
        event EventHandler<ClosingEventArgs> ClosePopup;

        IDisposable Images { get; set; }

        /// <summary>
        /// Gets or sets whether the items' texts are HTML.
        /// </summary>
        bool UseHtmlFormatting { get; set; }

        /// <summary>
        /// Gets or sets the index of the preselected item; -1 for none.
        /// </summary>
        int SelIndex { get; set; }

        IListMember CreateListMember();

        /// <summary>
        /// Creates an item, adds it to the list and returns it.
        /// </summary>
        IListMember AddListMember();

        /// <summary>
        /// Sorts the items by name.
        /// </summary>
        void Sort();

        /// <summary>
        /// Raises <see cref="ClosePopup"/>; called by the list's display when it closes.
        /// </summary>
        void OnClosePopup(ClosingEventArgs e);
    }
}
