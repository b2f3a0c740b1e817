using System;
using System.Collections.Generic;
using MitaVo;
using Veldevik.Syntax.CodeCompletion;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The bar of a completion box where categories are picked for the filter.
/// </summary>
public interface ICompletionBoxCategoryFilterUI
{
    event EventHandler? SelectedCategoryFiltersChanged;

    AbstractControl Control { get; }

    IReadOnlyList<CodeCompletionCategory>? SelectedCategoryFilters { get; set; }

    AlphaImageList? CategoryAlphaImages { set; }

    void SetAvailableCategories(CodeCompletionCategory[]? categories);
}
