using System.Collections.Generic;
using MitaVo;
using Veldevik.Syntax.CodeCompletion;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The list of a code completion box.
/// </summary>
public interface ICompletionListBox
{
    VerticalAlignment VerticalAlignment { get; set; }

    /// <summary>
    /// Gets or sets the provider whose items the list shows.
    /// </summary>
    ICodeCompletionProvider? Provider { get; set; }

    /// <summary>
    /// Gets the items shown.
    /// </summary>
    IReadOnlyList<IListMember> Items { get; }

    /// <summary>
    /// Gets the number of items shown.
    /// </summary>
    int Count { get; }

    /// <summary>
    /// Gets or sets the index of the chosen item among those shown.
    /// </summary>
    int SelectedIndex { get; set; }

    /// <summary>
    /// Gets the chosen item; null when the index is outside the items shown.
    /// </summary>
    IListMember? SelectedItem { get; }
}
