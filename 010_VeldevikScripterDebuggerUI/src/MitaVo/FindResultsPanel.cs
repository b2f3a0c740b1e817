using System.ComponentModel;
using System.Text;

using Veldevik.Common;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Represents the "Find Results" panel.
    /// </summary>
    public class FindResultsPanel : Panel, IDebuggerFindResultsPanel
    {
        /// <summary>
        /// Identifier for the file name column.
        /// </summary>
        public const string ColumnIdentifierFileName = "FileName";

        /// <summary>
        /// Identifier for the file path column.
        /// </summary>
        public const string ColumnIdentifierFilePath = "FilePath";

        /// <summary>
        /// Identifier for the source text column.
        /// </summary>
        public const string ColumnIdentifierSource = "Source";

        /// <summary>
        /// Identifier for the line number column.
        /// </summary>
        public const string ColumnIdentifierLine = "Line";

        /// <summary>
        /// Gets or sets whether tooltips are shown.
        /// </summary>
        public static bool DefaultShowToolTips = false;

        /// <summary>
        /// Gets or sets whether a long tap is used for the list context menu.
        /// </summary>
        public static bool DefaultLongTapForContextMenu = true;

        /// <summary>
        /// Gets or sets the default width for the File column.
        /// </summary>
        public static float DefaultColumnWidthFileName = 200;

        /// <summary>
        /// Gets or sets the default width for the FilePath column.
        /// </summary>
        public static float DefaultColumnWidthFilePath = 400;

        /// <summary>
        /// Gets or sets the default width for the Line column.
        /// </summary>
        public static float DefaultColumnWidthLine = 50;

        /// <summary>
        /// Gets or sets the default width for the Source column.
        /// </summary>
        public static float DefaultColumnWidthSource = 400;

        /// <summary>
        /// Gets or sets whether the column header is shown. When <c>null</c>,
        /// it is shown unless the device is a tablet or phone.
        /// </summary>
        public static bool? DefaultUseColumns = null;

        /// <summary>
        /// Defines the order of columns by their identifiers.
        /// </summary>
        public static string[] ColumnsOrder =
            [ColumnIdentifierLine, ColumnIdentifierSource, ColumnIdentifierFileName, ColumnIdentifierFilePath];

        /// <summary>
        /// Gets or sets the template for items in a list. Used in case of single column (<see cref="DefaultUseColumns"/>).
        /// </summary>
        public static string ItemTemplate = "Ln: {0}, {1}: {3}";

        /// <summary>
        /// Gets or sets whether the File column is visible by default.
        /// </summary>
        public static bool DefaultShowFileNames = true;

        /// <summary>
        /// Gets or sets whether the Line column is visible by default.
        /// </summary>
        public static bool DefaultShowLineNumbers = true;

        /// <summary>
        /// Gets or sets whether the Source column is visible by default.
        /// </summary>
        public static bool DefaultShowSourceText = true;

        /// <summary>
        /// Gets or sets whether the file paths are shown instead of file names by default.
        /// </summary>
        public static bool DefaultShowFilePath = false;

        private readonly ListControlColumn columnFileName;
        private readonly ListControlColumn columnFilePath;
        private readonly ListControlColumn columnLine;
        private readonly ListControlColumn columnSource;

        private readonly ObjectUniqueId buttonIdFindResults;
        private readonly ObjectUniqueId buttonIdMoreActions;

        /// <summary>
        /// This is fixed at construction, so changing DefaultUseColumns later affects only new
        /// panels.
        /// </summary>
        private readonly bool useColumns;
        private bool showFileNames;
        private bool showLineNumbers;
        private bool showSourceText;
        private bool showFilePath;

        /// <summary>
        /// The event uses an explicit backing field so that CanNavigateToRange can check whether
        /// any handler is attached.
        /// </summary>
        private EventHandler<FindResultClickEventArgs>? findResultClick;

        private readonly ToolBar toolBar = new()
        {
            TextVisible = true,
            ItemSize = 32,
        };

        private readonly StdTreeView view = new()
        {
            HasBorder = false,
        };

        private readonly ContextMenuStrip contextMenu = new();
        private readonly MenuItem cmiCopy = new();
        private readonly MenuItem cmiGoToSymbol = new();
        private readonly MenuItem cmiClearAll = new();
        private readonly MenuItem cmiSeparator = new("-");
        private readonly MenuItem cmiShowFilePath = new();
        private readonly MenuItem cmiShowLineNumbers = new();
        private readonly MenuItem cmiShowSourceText = new();
        private readonly MenuItem cmiShowFileName = new();

        /// <summary>
        /// Initializes new instance of the <see cref="FindResultsPanel"/> class.
        /// </summary>
        public FindResultsPanel()
        {
            // The static defaults are copied once, so changing them later does not affect panels
            // that already exist.
            showFileNames = DefaultShowFileNames;
            showLineNumbers = DefaultShowLineNumbers;
            showSourceText = DefaultShowSourceText;
            showFilePath = DefaultShowFilePath;

            // The check marks are set here as well as in UpdateColumnVisibility, so the menu is
            // already correct before the columns are first updated.
            cmiShowFilePath.Checked = showFilePath;
            cmiShowLineNumbers.Checked = showLineNumbers;
            cmiShowSourceText.Checked = showSourceText;
            cmiShowFileName.Checked = showFileNames;

            // Each toggle goes through its property. The property's equality check and
            // ColumnsChanged then keep the column visibility and the check marks in step.
            cmiShowFilePath.Click += (s, e) => ShowFilePath = !ShowFilePath;
            cmiShowLineNumbers.Click += (s, e) => ShowLineNumbers = !ShowLineNumbers;
            cmiShowSourceText.Click += (s, e) => ShowSourceText = !ShowSourceText;
            cmiShowFileName.Click += (s, e) => ShowFileNames = !ShowFileNames;

            DebugIdentifier = "MitaVo.FindResultsPanel";
            // An explicit DefaultUseColumns value wins. When it is null, tablets and phones get
            // the single-column layout.
            useColumns = DefaultUseColumns ?? !App.IsTabletOrPhoneDevice;

            // Both file columns are created with the same header. Only one of them is visible at a
            // time, depending on ShowFilePath.
            columnFileName = view.AddColumn(StringConsts.ColumnHeaderFile, DefaultColumnWidthFileName, null);
            columnFilePath = view.AddColumn(StringConsts.ColumnHeaderFile, DefaultColumnWidthFilePath, null);
            columnSource = view.AddColumn(StringConsts.ColumnHeaderSource, DefaultColumnWidthSource, null);
            columnLine = view.AddColumn(StringConsts.ColumnHeaderLine, DefaultColumnWidthLine, null);

            // IDs that reflect the stable column semantics
            columnFileName.Name = ColumnIdentifierFileName;
            columnFilePath.Name = ColumnIdentifierFilePath;
            columnSource.Name = ColumnIdentifierSource;
            columnLine.Name = ColumnIdentifierLine;

            // The order is applied after the names are set. The AddColumn call order does not
            // decide the display order.
            view.SetColumnsOrder(ColumnsOrder);
            UpdateColumnVisibility();

            if (useColumns)
            {
                view.Header.Visible = true;
            }

            Layout = LayoutStyle.Vertical;

            // Create toolbar
            toolBar.Padding = 1;
            toolBar.SetVisibleBorders(false, false, false, true);
            ToolBarItem tbiFindResults = toolBar.AddTextCore(StringConsts.FindResultsPanelCaption);
            buttonIdFindResults = tbiFindResults.UniqueId;
            toolBar.Parent = this;

            // Create tree view
            view.VerticalAlignment = VerticalAlignment.Fill;
            view.Parent = this;
            view.ContextMenuStrip = contextMenu;

            // Add menu items for the main context menu
            contextMenu.Add(cmiCopy);
            contextMenu.Add(cmiGoToSymbol);
            contextMenu.Add(cmiClearAll);
            contextMenu.Add(cmiSeparator);
            contextMenu.Add(cmiShowFileName);
            contextMenu.Add(cmiShowLineNumbers);
            contextMenu.Add(cmiShowSourceText);
            contextMenu.Add(cmiShowFilePath);

            cmiCopy.Click += OnCopyMenuItemClick;
            cmiGoToSymbol.Click += OnGoToSymbolMenuItemClick;
            cmiClearAll.Click += OnClearAllMenuItemClick;
            // Enabled states are worked out each time the menu opens, so they reflect the current
            // selection and item count rather than a cached state.
            contextMenu.Opening += (s, e) =>
            {
                cmiCopy.Enabled = CanCopySelectedItemsToClipboard();
                cmiGoToSymbol.Enabled = CanNavigateToRange();
                cmiClearAll.Enabled = CanClear();
            };

            // The captions must be set before the more-actions button is built from the same
            // context menu.
            LoadFromResource();

            // Create menu for toolbar button
            buttonIdMoreActions = toolBar.CreateMoreActionsButton(contextMenu).UniqueId;

            if (DefaultLongTapForContextMenu)
            {
                ControlUtils.EnableContextMenuOnLongTap(view.ListBox);
            }

            // Wire up view selection events
            view.ListBox.DoubleClick += OnFindResultDoubleClick;
            // Adding, removing and bulk changes all go through OnResultCountChanged, so the
            // toolbar count and ResultCountChanged stay current.
            view.ItemAdded += (s, e) => OnResultCountChanged();
            view.ItemRemoved += (s, e) => OnResultCountChanged();
            view.Changed += (s, e) => OnResultCountChanged();
        }

        /// <summary>
        /// Occurs after a result item has been added or removed.
        /// </summary>
        public event EventHandler? ResultCountChanged;

        /// <summary>
        /// Occurs when user navigates to a symbol range by double-clicking or context menu.
        /// </summary>
        public event EventHandler<FindResultClickEventArgs>? FindResultClick
        {
            add => findResultClick += value;
            remove => findResultClick -= value;
        }

        /// <summary>
        /// Gets the context menu item for copying selected items.
        /// </summary>
        public MenuItem MenuItemCopy => cmiCopy;

        /// <summary>
        /// Gets the context menu item for navigating to the selected range.
        /// </summary>
        public MenuItem MenuItemGoToSymbol => cmiGoToSymbol;

        /// <summary>
        /// Gets the context menu item for clearing all results.
        /// </summary>
        public MenuItem MenuItemClearAll => cmiClearAll;

        /// <summary>
        /// Gets the separator in the context menu.
        /// </summary>
        public MenuItem MenuItemSeparator => cmiSeparator;

        /// <summary>
        /// Gets the menu item used to toggle whether full file paths are shown.
        /// </summary>
        public MenuItem MenuShowFilePath => cmiShowFilePath;

        /// <summary>
        /// Gets the menu item used to toggle whether line numbers are shown.
        /// </summary>
        public MenuItem MenuShowLineNumbers => cmiShowLineNumbers;

        /// <summary>
        /// Gets the menu item used to toggle whether source text is shown.
        /// </summary>
        public MenuItem MenuShowSourceText => cmiShowSourceText;

        /// <summary>
        /// Gets the menu item used to toggle whether file names are shown.
        /// </summary>
        public MenuItem MenuShowFileName => cmiShowFileName;

        /// <summary>
        /// Gets the unique ID of the toolbar button.
        /// </summary>
        public ObjectUniqueId ButtonIdFindResults => buttonIdFindResults;

        /// <summary>
        /// Gets the unique ID of the "More Actions" toolbar button.
        /// </summary>
        public ObjectUniqueId ButtonIdMoreActions => buttonIdMoreActions;

        /// <summary>
        /// Gets the file column.
        /// </summary>
        public ListControlColumn ColumnFileName => columnFileName;

        /// <summary>
        /// Gets the file path column.
        /// </summary>
        public ListControlColumn ColumnFilePath => columnFilePath;

        /// <summary>
        /// Gets the line number column.
        /// </summary>
        public ListControlColumn ColumnLine => columnLine;

        /// <summary>
        /// Gets the source text column.
        /// </summary>
        public ListControlColumn ColumnSource => columnSource;

        /// <summary>
        /// Gets or sets whether the File column shows the full file path or just the name.
        /// </summary>
        public bool ShowFilePath
        {
            get => showFilePath;
            set
            {
                if (showFilePath == value)
                    return;

                showFilePath = value;
                ColumnsChanged();
            }
        }

        /// <summary>
        /// Gets the context menu for the "Find Results" panel.
        /// </summary>
        public ContextMenuStrip MainContextMenu => view.ContextMenuStrip;

        /// <summary>
        /// Gets the toolbar of the panel.
        /// </summary>
        public ToolBar ToolBar => toolBar;

        /// <summary>
        /// Gets the underlying view.
        /// </summary>
        public StdTreeView FindResultsView => view;

        /// <summary>
        /// Gets a value indicating whether there are results to show.
        /// </summary>
        [Browsable(false)]
        public bool HasResults => view.Items.Count > 0;

        /// <summary>
        /// Gets or sets a value indicating whether to show the File column.
        /// </summary>
        public bool ShowFileNames
        {
            get => showFileNames;
            set
            {
                if (showFileNames != value)
                {
                    showFileNames = value;
                    ColumnsChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the Line column.
        /// </summary>
        public bool ShowLineNumbers
        {
            get => showLineNumbers;
            set
            {
                if (showLineNumbers != value)
                {
                    showLineNumbers = value;
                    ColumnsChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the Source column.
        /// </summary>
        public bool ShowSourceText
        {
            get => showSourceText;
            set
            {
                if (showSourceText != value)
                {
                    showSourceText = value;
                    ColumnsChanged();
                }
            }
        }

        /// <summary>
        /// Gets the range associated with the selected result item.
        /// </summary>
        public IFileRange? SelectedRange
        {
            get
            {
                // Only the first selected item is used. Its Tag is null or is not an IFileRange if
                // the item was added by other code.
                if (view.SelectedItems.Count > 0)
                    return view.SelectedItems[0].Tag as IFileRange;

                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the panel has at least one result.
        /// </summary>
        public bool ResultsAvailable => view.Items.Count > 0;

        /// <summary>
        /// Resets previous results (if any) and adds new results.
        /// </summary>
        public virtual void AddFindResults(IRangeList references, bool preserveExisting = false)
        {
            // BeginUpdate and EndUpdate wrap the whole batch so the view is refreshed once. The
            // finally block keeps the view from being left in update mode if adding a result
            // throws.
            view.BeginUpdate();
            try
            {
                // When preserveExisting is true, new results are appended to the existing ones and
                // duplicates are not filtered out.
                if (!preserveExisting)
                    view.Clear();

                foreach (IRange range in references)
                {
                    // Ranges that are not IFileRange become null and are skipped by AddFindResult.
                    AddFindResult(range as IFileRange);
                }
            }
            finally
            {
                view.EndUpdate();
            }
        }

        /// <summary>
        /// Adds a single result item using explicit source-code information.
        /// </summary>
        public virtual void AddFindResult(string fileName, string sourceText, PointI startPoint, PointI endPoint)
        {
            // PointI is converted to System.Drawing.Point because FileRange is built from that
            // type.
            FileRange range = new((System.Drawing.Point)startPoint, (System.Drawing.Point)endPoint, fileName, sourceText);
            AddFindResult(range);
        }

        /// <summary>
        /// Gets a value indicating whether results can be cleared.
        /// </summary>
        public virtual bool CanClear()
        {
            return view.Items.Count > 0;
        }

        /// <summary>
        /// Gets a value indicating whether selected result items can be copied to the clipboard.
        /// </summary>
        public virtual bool CanCopySelectedItemsToClipboard()
        {
            return view.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Copies selected result items to the clipboard.
        /// </summary>
        public virtual void CopySelectedItemsToClipboard()
        {
            StringBuilder result = new();
            // Nothing is written to the clipboard when there is no selection. Selected items
            // without an IFileRange Tag are left out.
            if (view.SelectedItems.Count > 0)
            {
                for (int i = 0; i < view.SelectedItems.Count; i++)
                {
                    if (view.SelectedItems[i].Tag is IFileRange range)
                    {
                        // The line break goes between entries, so the copied text has no trailing
                        // newline.
                        if (result.Length > 0)
                            result.AppendLine();
                        result.Append(
                            string.Format(StringConsts.FindResultsCopyItemTemplate,
                                range.FileName, range.StartPoint.Y, range.SourceText.Trim()));
                    }
                }

                // The text is set even if no selected item had a range, in which case it is empty.
                Clipboard.SetText(result.ToString());
            }
        }

        /// <summary>
        /// Adds a single result item to the list.
        /// </summary>
        public virtual void AddFindResult(IFileRange? range)
        {
            // The range is cloned before storing it as the item's Tag, so later changes the caller
            // makes to its own range object do not alter a listed result. A null range, or a clone
            // that is not an IFileRange, is skipped without adding an item.
            if (range?.Clone() is not IFileRange clonedRange)
                return;

            FindResultColumns columns = GetItemColumns(clonedRange);

            TreeViewItem tvi = new(columns.WholeText)
            {
                Tag = clonedRange,
            };

            // Every column cell is filled even when the column is hidden, so toggling visibility
            // needs no rebuild of the items.
            tvi.SafeCell(columnLine).Text = columns.LineNumber;
            tvi.SafeCell(columnFileName).Text = columns.FileName;
            tvi.SafeCell(columnFilePath).Text = columns.FilePath;
            tvi.SafeCell(columnSource).Text = columns.SourceText;

            // The tooltip text is always built in GetItemColumns, but it is attached only when
            // DefaultShowToolTips is set.
            if (DefaultShowToolTips)
            {
                string toolTip = columns.ToolTip;
                tvi.ToolTip = toolTip;
                tvi.IsToolTipVisible = true;
            }

            // The ItemAdded handler updates the count for each added item.
            view.Add(tvi, false);
        }

        /// <summary>
        /// Gets columns associated with a range.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <returns></returns>
        public virtual FindResultColumns GetItemColumns(IFileRange range)
        {
            // Control characters are escaped so that a result stays on one row, but tabs are kept
            // as they are. The escape result may be null, in which case an empty string is used.
            string sourceText = StringUtilities.EscapeControlChars(range.SourceText.Trim(),
                    StringUtilities.EscapeControlCharsFlags.DoNotEncodeTabulation) ?? string.Empty;
            string lineNumber;
            string wholeText;
            // StartPoint.Y is already one-based and is shown as it is. For example, a StartPoint.Y
            // of 10 is shown as "10".
            lineNumber = range.StartPoint.Y.ToString();
            // ItemTemplate gets four arguments: {0} the line number, {1} the file name only, {2}
            // the full path and {3} the escaped source text. The default template leaves out {2}.
            // With line "10", file "a.ts" and source "let x", it gives "Ln: 10, a.ts: let x".
            wholeText = string.Format(ItemTemplate, lineNumber, Path.GetFileName(range.FileName), range.FileName, sourceText);

            FindResultColumns result = new()
            {
                FilePath = range.FileName,
                SourceText = sourceText,
                LineNumber = lineNumber,
                WholeText = wholeText,
            };

            StringBuilder tooltipSb = new();
            // Each column's current title is used when it is set, so a renamed or localized header
            // also shows in the tooltip. The StringConsts header is the fallback.
            tooltipSb.AppendLine($"{columnFileName.Title ?? StringConsts.ColumnHeaderFile}: {range.FileName}");
            tooltipSb.AppendLine($"{columnLine.Title ?? StringConsts.ColumnHeaderLine}: {lineNumber}");
            tooltipSb.AppendLine(sourceText);
            result.ToolTip = tooltipSb.ToString();
            return result;
        }

        /// <summary>
        /// Removes all result items.
        /// </summary>
        public virtual void Clear()
        {
            view.Clear();
        }

        /// <summary>
        /// Reloads localized texts for the panel.
        /// </summary>
        public virtual void Localize()
        {
            // Only the menu captions are reloaded. The column headers and the toolbar caption keep
            // the text they were given when created.
            LoadFromResource();
        }

        /// <summary>
        /// Gets the toolbar button text based on the number of results.
        /// </summary>
        public virtual string GetButtonText()
        {
            int resultCount = view.Items.Count;
            // Zero and any count above one use the plural label. Only exactly one uses the
            // singular label.
            if (resultCount != 1)
                return string.Format(StringConsts.FindResultMultipleLabel, resultCount);

            return string.Format(StringConsts.FindResultSingleLabel, resultCount);
        }

        /// <summary>
        /// Gets whether navigation to the selected range is currently available.
        /// </summary>
        public virtual bool CanNavigateToRange()
        {
            // The go-to action is enabled only when a FindResultClick handler exists and the first
            // selected item carries an IFileRange. Without a handler there is nowhere to navigate.
            return SelectedRange != null && findResultClick != null;
        }

        /// <summary>
        /// Navigates to the range associated with the selected result item.
        /// </summary>
        public virtual void NavigateToRange()
        {
            if (findResultClick != null)
            {
                var range = SelectedRange;
                if (range != null)
                {
                    // The handler is posted rather than called directly, so navigation runs after
                    // the current double-click or menu event has finished. The range is captured
                    // now, so a later change of selection does not change the target.
                    BaseObject.Post(() =>
                    {
                        findResultClick(this, new FindResultClickEventArgs()
                        {
                            FileRange = range,
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Raises <see cref="FindResultClick"/> when a result item is double-clicked.
        /// </summary>
        protected virtual void OnFindResultDoubleClick(object? sender, MouseEventArgs e)
        {
            NavigateToRange();
        }

        /// <summary>
        /// Copies selected items when the copy menu item is clicked.
        /// </summary>
        protected virtual void OnCopyMenuItemClick(object? sender, EventArgs e)
        {
            CopySelectedItemsToClipboard();
        }

        /// <summary>
        /// Navigates to the selected range when the go-to menu item is clicked.
        /// </summary>
        protected virtual void OnGoToSymbolMenuItemClick(object? sender, EventArgs e)
        {
            NavigateToRange();
        }

        /// <summary>
        /// Clears all results when the clear-all menu item is clicked.
        /// </summary>
        protected virtual void OnClearAllMenuItemClick(object? sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Updates check states and current column visibility after column visibility settings changed.
        /// </summary>
        protected virtual void ColumnsChanged()
        {
            UpdateColumnVisibility();
        }

        /// <summary>
        /// Updates the toolbar button text.
        /// </summary>
        protected virtual void UpdateButtonText()
        {
            // The text update is posted, so GetButtonText reads the item count after the add,
            // remove or clear that raised the change has been applied.
            BaseObject.Post(() =>
            {
                string buttonText = GetButtonText();
                toolBar.SetToolText(buttonIdFindResults, buttonText);
            });
        }

        /// <summary>
        /// Updates the toolbar button text and raises <see cref="ResultCountChanged"/>.
        /// </summary>
        protected virtual void OnResultCountChanged()
        {
            UpdateButtonText();
            ResultCountChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Updates column visibility and the matching menu checking state.
        /// </summary>
        protected virtual void UpdateColumnVisibility()
        {
            // The check marks are synced here, so any change made through a property also updates
            // the menu.
            cmiShowFilePath.Checked = showFilePath;
            cmiShowLineNumbers.Checked = showLineNumbers;
            cmiShowSourceText.Checked = showSourceText;
            cmiShowFileName.Checked = showFileNames;

            view.BeginUpdate();
            try
            {
                // A hidden File column hides both the name and the path columns. Otherwise
                // ShowFilePath decides which one of the two is visible, so they never both show.
                if (ShowFileNames)
                {
                    if (ShowFilePath)
                    {
                        view.SetColumnVisible(columnFileName, false);
                        view.SetColumnVisible(columnFilePath, true);
                    }
                    else
                    {
                        view.SetColumnVisible(columnFileName, true);
                        view.SetColumnVisible(columnFilePath, false);
                    }
                }
                else
                {
                    view.SetColumnVisible(columnFileName, false);
                    view.SetColumnVisible(columnFilePath, false);
                }

                view.SetColumnVisible(columnLine, ShowLineNumbers);
                view.SetColumnVisible(columnSource, ShowSourceText);
            }
            finally
            {
                view.EndUpdate();
            }
        }

        /// <summary>
        /// Loads localized menu texts.
        /// </summary>
        private void LoadFromResource()
        {
            cmiCopy.Text = StringConsts.CopyCaption;
            cmiClearAll.Text = StringConsts.ClearAllCaption;
            cmiGoToSymbol.Text = StringConsts.GotoLocationCaption;
            cmiShowFilePath.Text = StringConsts.FindResultsShowFilePath;
            cmiShowLineNumbers.Text = StringConsts.FindResultsShowLineNumbers;
            cmiShowSourceText.Text = StringConsts.FindResultsShowSourceText;
            cmiShowFileName.Text = StringConsts.FindResultsShowFileName;
        }

        /// <summary>
        /// Contains texts shown for a single result item.
        /// </summary>
        public class FindResultColumns
        {
            /// <summary>
            /// Gets or sets the tooltip text.
            /// </summary>
            public string ToolTip = string.Empty;

            /// <summary>
            /// Gets or sets the text used when columns are not shown.
            /// </summary>
            public string WholeText = string.Empty;

            /// <summary>
            /// Gets or sets the file path.
            /// </summary>
            public string FilePath = string.Empty;

            /// <summary>
            /// Gets or sets the line number text.
            /// </summary>
            public string LineNumber = string.Empty;

            /// <summary>
            /// Gets or sets the source text.
            /// </summary>
            public string SourceText = string.Empty;

            /// <summary>
            /// Gets the file name taken from <see cref="FilePath"/>.
            /// </summary>
            public string FileName => Path.GetFileName(FilePath);
        }
    }
}
