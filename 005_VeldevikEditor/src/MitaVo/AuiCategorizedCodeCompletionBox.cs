/*
 * A code completion popup that adds a category filter strip below its list and limits suggestions
 * to the chosen categories. The strip is created lazily on first read of CategoryFilterUI and
 * placed inside this box. Its own selection changes feed back into CategoriesIncludedInFilter,
 * which updates both the categorized list box and the strip. Each time the box is shown, an
 * existing filter is cleared, and an optional default predicate can then pick a starting filter
 * from the provider's categories. The painter is also created lazily and is disposed when it is
 * replaced or when the box is disposed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Veldevik.Common;
using Veldevik.Common.MitaVo;

using Veldevik.Drawing;
using Veldevik.Syntax.CodeCompletion;
using MitaVo;

namespace Veldevik.Editor.MitaVo
{
    [DesignerCategory("Code")]
    public class AuiCategorizedCodeCompletionBox :
            AuiCodeCompletionBox, ICategorizedCodeCompletionBox
    {
        private ICompletionBoxCategoryFilterUI? categoryFilterUI;
        private CodeCompletionBoxPainter? painter;
        private AbstractControl? categoryFilterUiControl;
        private bool categoryFilterUiVisible = true;

        public AuiCategorizedCodeCompletionBox(Control owner)
        : base(owner)
        {
            ListBox.VerticalAlignment = VerticalAlignment.Fill;
            Layout = LayoutStyle.Vertical;
            // If there is no categorized provider with more than one category yet, this call
            // returns early and does not create the strip.
            UpdateCategoryFilterUI();
        }

        public override Color CodeCompletionBorderColor
        {
            get
            {
                return Painter.GetBorderColor();
            }
        }

        public override float CodeCompletionBorderThickness
        {
            get
            {
                return Painter.BorderThickness;
            }
        }

        public ContextMenuStrip? CategoriesContextMenu
        {
            get
            {
                return CategoryFilterUI.Control.ContextMenuStrip;
            }

            set
            {
                CategoryFilterUI.Control.ContextMenuStrip = value;
            }
        }

        [DesignerSerializationVisibility(
            DesignerSerializationVisibility.Hidden)]
        public bool CategoryFilterUiVisible
        {
            get
            {
                return categoryFilterUiVisible;
            }

            set
            {
                if (categoryFilterUiVisible == value)
                    return;

                categoryFilterUiVisible = value;

                OnCategoryFilterUiVisibleChanged();
            }
        }

        public override bool IsFocused
        {
            get
            {
                if (categoryFilterUiControl is not null && categoryFilterUiControl.Focused)
                    return true;

                return base.IsFocused;
            }
        }

        public override bool SupportsTabs
        {
            get => false;
        }

        [DesignerSerializationVisibility(
            DesignerSerializationVisibility.Hidden)]
        public IReadOnlyList<CodeCompletionCategory>? CategoriesIncludedInFilter
        {
            get
            {
                return CategorizedListBox.CategoriesIncludedInFilter;
            }

            set
            {
                var old = CategorizedListBox.CategoriesIncludedInFilter;
                // Nothing happens for the same reference or the same items in the same order. This
                // also stops the loop between the strip's change handler and this setter when the
                // strip reports back an equal list. Null and an empty list count as different, so
                // changing from null to an empty list still goes ahead.
                if (old == value || (value is not null && old is not null && old.SequenceEqual(value)))
                    return;
                CategorizedListBox.CategoriesIncludedInFilter = value;
                if (categoryFilterUI is not null)
                {
                    categoryFilterUI.SelectedCategoryFilters
                        = value;
                }

                OnCategoriesIncludedInFilterChanged();
            }
        }

        [DesignerSerializationVisibility(
            DesignerSerializationVisibility.Hidden)]
        public System.Predicate<CodeCompletionCategory>? DefaultCategoriesIncludedInFilterPredicate { get; set; }

        public ICategorizedCodeCompletionProvider? CategorizedProvider
        {
            get
            {
                return Provider as ICategorizedCodeCompletionProvider;
            }
        }

        public ICategorizedCompletionListBox CategorizedListBox
        {
            get
            {
                // This relies on ListBox being the object built by CreateCodeCompletionListBox.
                return (ListBox as ICategorizedCompletionListBox)!;
            }
        }

        [DesignerSerializationVisibility(
            DesignerSerializationVisibility.Hidden)]
        public override CodeCompletionBoxPainter Painter
        {
            get
            {
                if (painter is null)
                {
                    // A default painter is created on first read. After the setter assigns null,
                    // the next read creates a new default painter.
                    painter = new CodeCompletionBoxPainterVS2017Blue();
                }

                return painter;
            }

            set
            {
                // The old painter is disposed before it is replaced. Assigning the instance
                // already in use does nothing.
                if (painter != value)
                {
                    DisposePainter();
                    painter = value;
                }
            }
        }

        protected override TabControl Tabs
        {
            get
            {
                TabControl result = base.Tabs;
                // The inherited tab control is detached from its parent on every access, so it
                // never appears inside this box.
                result.Parent = null;
                return result;
            }
        }

        protected virtual ICompletionBoxCategoryFilterUI CategoryFilterUI
        {
            get
            {
                if (categoryFilterUI is null)
                {
                    categoryFilterUI = CreateCategoryFilterUI();
                    // A selection made in the strip is routed through the
                    // CategoriesIncludedInFilter setter, so the list box filter and the changed
                    // hook both see it.
                    categoryFilterUI.SelectedCategoryFiltersChanged += (o, e)
                    =>
                    {
                        CategoriesIncludedInFilter = categoryFilterUI.SelectedCategoryFilters;
                    };

                    categoryFilterUiControl = categoryFilterUI.Control;
                    categoryFilterUiControl.VerticalAlignment = VerticalAlignment.Bottom;
                    categoryFilterUiControl.Parent = this;
                    // The strip is sent to the back of this box's z-order after being parented.
                    categoryFilterUiControl.SendToBack();
                }

                return categoryFilterUI;
            }
        }

        /// <summary>
        /// Gets text to show when there are no code completion suggestions.
        /// </summary>
        protected virtual string NoSuggestionsText => StringConsts.NoCodeCompletionSuggestions;

        public override bool ContainsControl(Control control)
        {
            // The completion edit and its inner edit, edit box and path label count as part of
            // this box, as do the filter strip and its direct children.
            return base.ContainsControl(control) ||
                (CompletionEdit is not null &&
                (control == CompletionEdit
                || control == CompletionEdit.Edit
                || control == CompletionEdit.Edit.EditBox
                || control == CompletionEdit.Edit.PathLabel))

                || (categoryFilterUiControl is not null &&
                    (control == categoryFilterUiControl || control.Parent == categoryFilterUiControl));
        }

        protected void DisposePainter()
        {
            if (painter is not null)
            {
                painter.Dispose();
                painter = null;
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            DisposePainter();
        }

        protected override SizeD GetAutoSize(bool horz, bool vert)
        {
            // The height starts at twice the border thickness, for the top and bottom borders.
            SizeD size = new(0, Painter.BorderThickness * 2);
            size += base.GetAutoSize(horz, vert);

            // Reading CategoryFilterUI here creates the strip if it does not exist yet, even when
            // it will not be shown.
            SizeD sazeFilterUI = CategoryFilterUI.Control.GetPreferredSize() + 2;

            // If the strip is visible, the width grows to fit it. In both branches the strip's
            // height is added. For example, a base size of 200x150 and a strip of 120x24 give
            // 200x174, plus the border.
            if (IsUiVisible())
            {
                size = new SizeD(System.Math.Max(size.Width, sazeFilterUI.Width), size.Height + sazeFilterUI.Height);
            }
            else
            {
                size = new SizeD(size.Width, size.Height + sazeFilterUI.Height);
            }

            if (ListBox.Count == 0)
            {
                // With no items, the minimum height is replaced by 0 so the box can shrink. The
                // minimum width still applies.
                size = size.ApplyMinMax((MinimumSize.Width, 0), MaximumSize);
            }
            else
            {
                size = size.ApplyMinMax(MinimumSize, MaximumSize);
            }

            return size;
        }

        protected override void DoShow(Veldevik.Drawing.PointD position)
        {
            // Any non-empty filter left from the previous show is cleared before the base show
            // runs.
            if (CategoriesIncludedInFilter?.Any() == true)
            {
                CategoriesIncludedInFilter = null;
            }

            base.DoShow(position);

            if (DefaultCategoriesIncludedInFilterPredicate is not null)
            {
                // The default predicate is applied only when no filter is set after showing. The
                // filter is assigned only if at least one available category matches.
                if (CategoriesIncludedInFilter is null
                    || !CategoriesIncludedInFilter.Any())
                {
                    var cat = CategorizedProvider?.GetAvailableCategories()
                        ?.Where(x => DefaultCategoriesIncludedInFilterPredicate(x))?.ToArray();
                    if (cat is not null && cat.Any())
                        CategoriesIncludedInFilter = cat;
                }
            }
        }

        protected virtual void OnCategoriesIncludedInFilterChanged()
        {
        }

        protected virtual ICompletionBoxCategoryFilterUI CreateCategoryFilterUI()
        {
            AuiCodeCompletionBoxCategoryFilterToolStrip result
                = new(this);
            // Inside a SyntaxEdit, the strip stops inheriting colors from its parent and uses the
            // editor's back and fore colors instead.
            var container = Container as SyntaxEdit;
            if (container is not null)
            {
                result.ParentBackColor = false;
                result.ParentForeColor = false;
                result.BackColor = container.BackColor;
                result.ForeColor = container.ForeColor;
            }

            return result;
        }

        protected override void SetProvider(ICodeCompletionProvider provider)
        {
            base.SetProvider(provider);
            // A new provider can change the set of categories, so the strip is refreshed.
            UpdateCategoryFilterUI();
        }

        protected virtual void UpdateCategoryFilterUI()
        {
            var provider = CategorizedProvider;
            var cat = provider?.GetAvailableCategories()?.ToArray();
            bool uiShouldBeVisible = IsUiVisible();

            // If the strip has not been created and should stay hidden, it is not created at all.
            if (categoryFilterUI is null && !uiShouldBeVisible)
                return;

            CategoryFilterUI.Control.Visible = uiShouldBeVisible;
            if (uiShouldBeVisible)
            {
                // Images come from the provider only when they are an AlphaImageList. Otherwise
                // null is assigned.
                CategoryFilterUI.CategoryAlphaImages
                    = provider!.Images as AlphaImageList;
                CategoryFilterUI.SetAvailableCategories(cat);
            }
        }

        protected virtual void OnCategoryFilterUiVisibleChanged()
        {
            UpdateCategoryFilterUI();
        }

        protected override ICompletionListBox CreateCodeCompletionListBox()
        {
            return new CategorizedCompletionListBox(() => Painter);
        }

        private bool IsUiVisible()
        {
            var provider = CategorizedProvider;
            var cat = provider?.GetAvailableCategories()?.ToArray();
            // The strip is shown only if the flag is on and the provider lists more than one
            // category. For example, one category gives false and three categories give true.
            bool uiShouldBeVisible = CategoryFilterUiVisible
                && cat is not null && cat.Length > 1;
            return uiShouldBeVisible;
        }
    }
}
