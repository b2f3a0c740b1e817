using Veldevik.Drawing;
using Veldevik.Editor.TextSource.MitaVo;
using MitaVo;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Veldevik.Editor.MitaVo
{
    /// <summary>
    /// Represents a dialog for performing text search operations within a popup
    /// panel.
    /// </summary>
    /// <remarks>
    /// This class extends the basic <see cref="ISearchDialog"/> functionality
    /// by utilizing a custom painter and rendering that is typically integrated
    /// within a styled popup container. <br/>
    /// It manages a persistent static instance of the search dialog (AuiDlgSearch)
    /// and its associated settings (SearchSettings) to retain search state and
    /// user preferences across multiple invocations. <br/>
    /// The class provides methods for searching, replacing, and controlling search
    /// options such as case sensitivity, whole word matching, and regular expressions,
    /// directly coordinating the UI with the <see cref="ISearch"/> interface.
    /// </remarks>
    public class PopupPanelSearchDialog : ISearchDialog, IDisposable
    {
        /// <summary>
        /// Static, so every instance shares one popup and one set of saved options, history and
        /// width.
        /// </summary>
        private static IDlgSearch? searchDlg;
        private static ISearchSettings searchSettings = new SearchSettings();
        private static bool regularExpressionsVisible = true;
        private static bool regularExpressionsEnabled = true;
        private static float? searchDlgWidth = default;
        private static PopupPanelSearchDialogPainter? defaultPainter;
        private Veldevik.Drawing.Font? font;
        private PopupPanelSearchDialogPainter? painter;

        static PopupPanelSearchDialog()
        {
            // The handler is static, so this subscription roots no instance of the dialog.
            SearchManager.SharedSearch.SearchChanged += SharedSearch_SearchChanged;
        }

        /// <summary>
        /// Gets the default painter for <see cref="PopupPanelSearchDialog"/>.
        /// </summary>
        public static PopupPanelSearchDialogPainter DefaultPainter
        {
            get
            {
                if (defaultPainter is null)
                {
                    // Created lazily once and shared by all instances.
                    defaultPainter = new PopupPanelSearchDialogPainterVS2017Blue();
                }

                return defaultPainter;
            }
        }

        /// <summary>
        /// Occurs when the user clicks the Help button or presses the F1 key.
        /// </summary>
        public virtual event HelpEventHandler? HelpRequested;

        /// <inheritdoc/>
        public bool Visible
        {
            get => searchDlg is not null && searchDlg.Visible;

            set
            {
                // The change handler runs only on a real change, and never when no popup exists.
                if (searchDlg is not null && searchDlg.Visible != value)
                {
                    searchDlg.Visible = value;
                    OnVisibleChanged();
                }
            }
        }

        /// <inheritdoc/>
        public float Width
        {
            get
            {
                if (searchDlg is null)
                    return 0;

                return searchDlg.Width;
            }
        }

        /// <inheritdoc/>
        public bool IsFocused
        {
            get => searchDlg is not null && searchDlg.Visible && searchDlg.ContainsFocus;
        }

        /// <inheritdoc/>
        public Form? OwnerForm { get; set; }

        /// <inheritdoc/>
        public Veldevik.Drawing.Font? Font
        {
            get => font;

            set
            {
                if (font == value)
                    return;

                font = value;
                OnFontChanged();
            }
        }

        /// <inheritdoc/>
        public virtual ISearchSettings SearchSettings => searchSettings;

        /// <inheritdoc/>
        public virtual IDlgSearch? SearchDlg => searchDlg;

        /// <summary>
        /// Gets or sets the painter <see cref="PopupPanelSearchDialogPainter"/>
        /// that is used to paint the dialog.
        /// </summary>
        public PopupPanelSearchDialogPainter Painter
        {
            // Falls back to the shared default painter, which DisposePainter never disposes
            // because only the painter field is released.
            get => painter ?? DefaultPainter;

            set
            {
                if (!ReferenceEquals(painter, value))
                {
                    // Only the previously assigned painter is disposed. The new one is handed to
                    // an existing popup.
                    DisposePainter();
                    painter = value;

                    if (searchDlg is not null)
                        searchDlg.Painter = value;
                }
            }
        }

        /// <inheritdoc />
        public static void Done(ISearch search)
        {
            // Detaches the search without closing the popup, and only if it is the attached one.
            if (searchDlg is not null && searchDlg.Search == search)
            {
                searchDlg.Search = null;
            }
        }

        /// <inheritdoc/>
        public virtual DialogResult Execute(ISearch search, bool isModal, bool isReplace)
        {
            return Execute(search, isModal, isReplace, default(IWin32Window));
        }

        /// <param name="search">
        /// Object <see cref="ISearch"/> describes where and how to search.
        /// </param>
        /// <param name="isModal">This parameter is ignored.</param>
        /// <param name="isReplace">
        /// If true, the dialog is shown in replace mode.
        /// </param>
        /// <param name="owner">This parameter is ignored.</param>
        /// <returns>
        /// Always a value of <see cref="DialogResult.No"/>.
        /// </returns>
        /// <remarks>
        /// The dialog is shown modeless, and IDlgSearch
        /// <see cref="DoneSearch"/> must be called when the user dismisses the
        /// dialog box to terminate the search operation.
        /// </remarks>
        public DialogResult Execute(
            ISearch search,
            bool isModal,
            bool isReplace,
            IWin32Window? owner)
        {
            // The search object doubles as the parent control the popup is shown over, so a search
            // that is not a Control cannot be shown.
            if (search is not Control parentControl)
            {
                throw new ArgumentNullException(
                    nameof(parentControl),
                    "A non-null parentControl must be provided for " +
                    "popup panel search dialog.");
            }

            // Is there a selection?
            string s = string.Empty;
            bool canSearchSelection = search.CanSearchSelection(out s);
            SearchOptions searchOptions = searchDlg?.Options ?? SearchOptions.None;

            // Create a search popup if needed.
            if (searchDlg is null)
            {
                searchDlg = CreateSearchDlg();
                searchDlg.HelpRequested += DoHelpEvent;

                if (painter is not null)
                    searchDlg.Painter = painter;

                // Copy the saved settings.
                searchOptions = searchSettings.SearchOptions;
                searchDlg.ClearBookmarks = searchSettings.ClearBookmarks;

                // Set 'SelectionOnly' if there is a selection, otherwise clear it.
                if (canSearchSelection)
                {
                    // SelectionOnly follows the current selection rather than the saved value.
                    searchOptions |= SearchOptions.SelectionOnly;
                }
                else
                {
                    searchOptions = searchOptions & ~SearchOptions.SelectionOnly;
                }

                searchDlg.OptionsVisible = searchSettings.OptionsVisible;
                ShowRegularExpressions(regularExpressionsVisible);
                EnableRegularExpressions(regularExpressionsEnabled);
                CopyList(searchSettings.SearchList, searchDlg.SearchList);
                CopyList(searchSettings.ReplaceList, searchDlg.ReplaceList);
                
                // When the search dialog closes, copy the user's settings back into
                // the saved settings.
                searchDlg.Closed += DoClose;
            }

            // With a selection the find text is not prefilled from it. The FindSelectedText step
            // below is then skipped, but FindTextAtCursor can still fill in the word at the
            // cursor.
            if (canSearchSelection)
            {
                s = string.Empty;
            }

            // Get the initial search text.
            if (!canSearchSelection
                && (searchSettings.SearchOptions & SearchOptions.FindSelectedText) != 0
                && string.IsNullOrEmpty(s))
            {
                // During incremental search nothing is prefilled, so the find text is left as it
                // was.
                s = search.InIncrementalSearch
                    ? string.Empty
                    : search.GetSelectedText().Trim();

                if (!string.IsNullOrEmpty(s))
                {
                    searchDlg.UpdateFindText(s);
                }
            }

            // Runs only while s is still empty, so selected text takes priority over the word at
            // the cursor.
            if ((searchSettings.SearchOptions & SearchOptions.FindTextAtCursor) != 0
                && string.IsNullOrEmpty(s))
            {
                s = search.InIncrementalSearch
                    ? string.Empty
                    : search.GetTextToSearchAtCursor().Trim();
                if (!string.IsNullOrEmpty(s))
                {
                    searchDlg.UpdateFindText(s);
                }
            }

            searchDlg.IsReplace = isReplace;

            searchDlg.SelectionEnabled = canSearchSelection;

            if (font is not null)
                searchDlg.Font = font;

            // Initialize the search operation.
            searchDlg.Init(search, searchOptions);

            // Removed again in DoClose, so highlights follow edits only while the popup is open.
            search.TextChanged += Search_TextChanged;

            // Show the dialog
            searchDlg.Show(parentControl);
            searchDlg.HighlightAll();

            // Restores the width saved at the last close. It is applied after Show.
            if (searchDlgWidth.HasValue)
                searchDlg.Width = searchDlgWidth.Value;

            // The popup is modeless, so no dialog result is available.
            return DialogResult.No;
        }

        /// <inheritdoc/>
        public virtual void DoneSearch(ISearch search)
        {
            if (searchDlg is not null && searchDlg.Search == search)
            {
                // Close can run DoClose, which disposes the dialog and nulls the field, so the
                // local keeps the instance for clearing Search afterwards.
                IDlgSearch dlg = searchDlg;
                searchDlg.Close();
                dlg.Search = null;
            }
        }

        /// <inheritdoc/>
        public virtual void Close()
        {
            searchDlg?.Close();
        }

        /// <inheritdoc/>
        public virtual void EnsureVisible(RectD rect)
        {
            if (searchDlg is not null)
            {
                RectD intersection = rect;

                intersection.Intersect(searchDlg.Bounds);

                // The popup is moved only when it overlaps the rectangle.
                if (!intersection.IsEmpty)
                {
                    // Below the rectangle if it fits, otherwise above it, clamped at 0. For
                    // example, with Bottom 700, Height 120 and a working area of 800, 820 does not
                    // fit, so Top becomes max(Top - 120, 0).
                    if (rect.Bottom + searchDlg.Height < SystemInformation.WorkingArea.Height)
                    {
                        searchDlg.Top = rect.Bottom;
                    }
                    else
                    {
                        searchDlg.Top = Math.Max(rect.Top - searchDlg.Height, 0);
                    }

                    // Same rule horizontally: to the right if it fits, otherwise to the left,
                    // clamped at 0.
                    if (rect.Right + searchDlg.Width < SystemInformation.WorkingArea.Width)
                    {
                        searchDlg.Left = rect.Right;
                    }
                    else
                    {
                        searchDlg.Left = Math.Max(rect.Left - searchDlg.Width, 0);
                    }
                }
            }
        }

        /// <inheritdoc/>
        public virtual void ToggleHiddenText()
        {
            // Only the saved options change here, so the popup picks this up the next time it is
            // created.
            CheckOption(SearchOptions.SearchHiddenText);
        }

        /// <inheritdoc/>
        public virtual void ToggleMatchCase()
        {
            CheckOption(SearchOptions.CaseSensitive);
            searchDlg?.ToggleMatchCase();
        }

        /// <inheritdoc/>
        public virtual void ToggleRegularExpressions()
        {
            CheckOption(SearchOptions.RegularExpressions);
            searchDlg?.ToggleRegularExpressions();
        }

        /// <inheritdoc/>
        public void EnableRegularExpressions(bool enable)
        {
            // Stored statically so a newly created popup gets the same state.
            regularExpressionsEnabled = enable;
            searchDlg?.EnableRegularExpressions(enable);
        }

        /// <inheritdoc/>
        public void ShowRegularExpressions(bool show)
        {
            regularExpressionsVisible = show;
            searchDlg?.ShowRegularExpressions(show);
        }

        /// <inheritdoc/>
        public virtual void ToggleSearchUp()
        {
            CheckOption(SearchOptions.BackwardSearch);
        }

        /// <inheritdoc/>
        public void TogglePromptOnReplace()
        {
            CheckOption(SearchOptions.PromptOnReplace);
        }

        /// <inheritdoc/>
        public virtual void ToggleWholeWord()
        {
            CheckOption(SearchOptions.WholeWordsOnly);
            searchDlg?.ToggleWholeWord();
        }

        /// <inheritdoc/>
        public virtual void Dispose(bool disposing)
        {
            // Only the painter is released. There is no finalizer, so disposing is false only when
            // a caller passes it.
            if (disposing)
                DisposePainter();
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Raised when the <see cref="Visible"/> property value has changed.
        /// </summary>
        protected virtual void OnVisibleChanged()
        {
        }

        /// <summary>
        /// Raised when the <see cref="Font"/> property value has changed.
        /// </summary>
        protected virtual void OnFontChanged()
        {
            // A null font returns the popup to its default font.
            if(searchDlg is not null)
            {
                if (font is null)
                {
                    searchDlg.ResetFont();
                    return;
                }

                searchDlg.Font = font;
            }
        }

        /// <summary>
        /// Create a new instance of a <see cref="AuiDlgSearch"/>.
        /// </summary>
        /// <returns>A new instance of a search popup window.</returns>
        protected virtual IDlgSearch CreateSearchDlg()
        {
            return new AuiDlgSearch();
        }

        /// <summary>
        /// Handles the SearchChanged event of <see cref="SearchManager.SharedSearch"/>.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="SearchChangedEventArgs"/> that contains
        /// the event data.</param>
        private static void SharedSearch_SearchChanged(
            object? sender,
            SearchChangedEventArgs e)
        {
            // Old highlights are removed before the popup moves over the new control and
            // highlights its matches.
            e.OldSearch?.UnhighlightAll();

            ISearch? newSearch = e.NewSearch;

            if (newSearch is not null)
            {
                // SearchDlg returns the shared static popup, so any instance leads to the same
                // dialog. Nothing is shown if the popup has not been created yet.
                IDlgSearch? dlgSearch = (newSearch.SearchDialog
                    as PopupPanelSearchDialog)?.SearchDlg;

                if (dlgSearch is not null)
                {
                    dlgSearch.UpdateSearch(newSearch, false);
                    dlgSearch.Show(newSearch as Control);
                    dlgSearch.HighlightAll();
                }
            }
        }

        private void DisposePainter()
        {
            if (painter is not null)
            {
                painter.Dispose();
                painter = null;
            }
        }

        /// <summary>
        /// The target is cleared first, so the history is replaced rather than appended to.
        /// </summary>
        private void CopyList(IList<string> fromList, IList toList)
        {
            toList.Clear();
            foreach (string text in fromList)
            {
                toList.Add(text);
            }
        }

        private void CopyList(IList fromList, IList<string> toList)
        {
            toList.Clear();
            foreach (object obj in fromList)
            {
                // Items of the untyped list are stored by their string form.
                toList.Add(obj.ToString()!);
            }
        }

        private void Search_TextChanged(object? sender, EventArgs e)
        {
            searchDlg?.HighlightAll();
        }

        /// <summary>
        /// Flips one flag in the saved options. For example, CaseSensitive | WholeWordsOnly toggled
        /// with CaseSensitive leaves WholeWordsOnly.
        /// </summary>
        private void CheckOption(SearchOptions value)
        {
            if ((searchSettings.SearchOptions & value) == 0)
            {
                searchSettings.SearchOptions |= value;
            }
            else
            {
                searchSettings.SearchOptions &= ~value;
            }
        }

        /// <summary>
        /// Saved settings, the width and the handler removal all read the live dialog, so they must
        /// run before Dispose. Nulling the field makes the next Execute build a fresh dialog and
        /// reload the saved settings into it.
        /// </summary>
        private void DoClose(object? sender, EventArgs e)
        {
            if(searchDlg is null)
                return;
            searchSettings.SearchOptions = searchDlg.Options;
            searchSettings.ClearBookmarks = searchDlg.ClearBookmarks;
            searchSettings.OptionsVisible = searchDlg.OptionsVisible;
            CopyList(searchDlg.SearchList, searchSettings.SearchList);
            CopyList(searchDlg.ReplaceList, searchSettings.ReplaceList);

            if (searchDlg is not null && searchDlg.Search is not null)
            {
                searchDlg.Search.TextChanged -= Search_TextChanged;
                searchDlg.Search.UnhighlightAll();
            }

            searchDlgWidth = searchDlg.Width;

            searchDlg.Dispose();
            searchDlg = null;
        }

        private void DoHelpEvent(object? sender, HelpEventArgs e)
        {
            // The sender is replaced with this wrapper rather than the popup.
            if (HelpRequested is not null)
                HelpRequested(this, e);
        }
    }
}
