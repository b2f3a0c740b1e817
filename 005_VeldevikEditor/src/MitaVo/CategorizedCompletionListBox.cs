using System;
using System.Collections.Generic;
using System.Linq;
using MitaVo;
using Veldevik.Syntax.CodeCompletion;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A completion list filtered by category, painted with its box's painter.
/// </summary>
public class CategorizedCompletionListBox(Func<CodeCompletionBoxPainter> painter) : Control, ICategorizedCompletionListBox
{
    public CodeCompletionBoxPainter Painter => painter();

    public ICodeCompletionProvider? Provider { get; set; }

    /// <summary>
    /// Gets or sets the categories whose items are shown; null or empty shows every item.
    /// </summary>
    public IReadOnlyList<CodeCompletionCategory>? CategoriesIncludedInFilter { get; set; }

    /// <summary>
    /// Gets the provider's items that pass the category filter.
    /// </summary>
    public IReadOnlyList<IListMember> Items => Provider?.Where(x => CategoriesIncludedInFilter is not { Count: > 0 } filter
        || filter.Contains(x.Category)).ToList() ?? [];

    public int Count => Items.Count;

    public int SelectedIndex { get; set; }

    public IListMember? SelectedItem => Items.ElementAtOrDefault(SelectedIndex);
}
