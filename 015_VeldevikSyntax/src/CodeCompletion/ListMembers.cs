using System;
using System.Collections.Generic;

namespace Veldevik.Syntax.CodeCompletion
{
    /// <see cref="IListMembers"/>
    public class ListMembers : CodeCompletionProvider, IListMembers
    {
        public event EventHandler<ClosingEventArgs> ClosePopup;

        public bool UseHtmlFormatting { get; set; }

        /// <summary>
        /// -1 preselects nothing.
        /// </summary>
        public int SelIndex { get; set; } = -1;

        public virtual IListMember CreateListMember()
        {
            return new ListMember();
        }

        public IListMember AddListMember()
        {
            var item = CreateListMember();
            Add(item);
            return item;
        }

        /// <summary>
        /// This hides List.Sort rather than overriding it, so it runs only through a ListMembers or
        /// IListMembers reference. A List&lt;IListMember&gt; reference calls List's own Sort.
        /// </summary>
        public new void Sort()
        {
            // Ignores case, so "abc" sorts before "Abd"; a null name sorts first.
            Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
        }

        public virtual void OnClosePopup(ClosingEventArgs e)
        {
            ClosePopup?.Invoke(this, e);
        }
    }
}
