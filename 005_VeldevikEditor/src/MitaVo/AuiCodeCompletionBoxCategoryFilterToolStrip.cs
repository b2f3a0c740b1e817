using System;
using System.Collections.Generic;
using System.Linq;
using MitaVo;
using Veldevik.Syntax.CodeCompletion;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The category filter bar of a completion box: one toggle button per category; a click adds its
/// category to the selected filters or takes it out.
/// </summary>
public class AuiCodeCompletionBoxCategoryFilterToolStrip(AuiCategorizedCodeCompletionBox owner) : ToolBar, ICompletionBoxCategoryFilterUI
{
    public event EventHandler? SelectedCategoryFiltersChanged;

    public AuiCategorizedCodeCompletionBox Owner => owner;

    public AbstractControl Control => this;

    public IReadOnlyList<CodeCompletionCategory>? SelectedCategoryFilters { get; set; }

    public AlphaImageList? CategoryAlphaImages { get; set; }

    public void SetAvailableCategories(CodeCompletionCategory[]? categories)
    {
        // Old buttons go first, so a second call replaces the set; null leaves the bar empty.
        Controls.Clear();
        foreach (var category in categories ?? [])
        {
            var button = AddSpeedBtnCore(category.Name, null, category.Description);
            // A category with an image shows only the image; without an image list every button
            // shows its name.
            if (category.ImageIndex is int index && CategoryAlphaImages is { } images)
            {
                button.Image = images.Images[index];
                button.TextVisible = false;
            }

            // Each iteration has its own category, so each button toggles the one it was made for.
            button.Click += (s, e) => ToggleCategory(category);
        }
    }

    private void ToggleCategory(CodeCompletionCategory category)
    {
        // No filters yet counts as none selected.
        var selected = SelectedCategoryFilters ?? [];
        // A new list is built each time, not changed in place, so a list read earlier stays as it
        // was.
        SelectedCategoryFilters = selected.Contains(category) ? selected.Where(x => x != category).ToArray() : [.. selected, category];
        SelectedCategoryFiltersChanged?.Invoke(this, EventArgs.Empty);
    }
}
