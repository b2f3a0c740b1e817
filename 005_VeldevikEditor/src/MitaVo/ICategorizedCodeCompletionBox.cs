using System.Collections.Generic;
using Veldevik.Syntax.CodeCompletion;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A code completion box that filters its items by category.
/// </summary>
public interface ICategorizedCodeCompletionBox : ICodeCompletionBox
{
    IReadOnlyList<CodeCompletionCategory>? CategoriesIncludedInFilter { get; set; }
}
