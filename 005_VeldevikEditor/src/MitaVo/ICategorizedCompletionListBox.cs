using System.Collections.Generic;
using Veldevik.Syntax.CodeCompletion;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A completion list that shows only the items of the categories in its filter.
/// </summary>
public interface ICategorizedCompletionListBox : ICompletionListBox
{
    IReadOnlyList<CodeCompletionCategory>? CategoriesIncludedInFilter { get; set; }
}
