using System.ComponentModel;
using System.Text;

using Veldevik.Common;
using Veldevik.Drawing;
using Veldevik.Scripter;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo;

/// <summary>
/// Represents errors panel.
/// </summary>
public class ErrorsPanel : Panel, IDebuggerErrorsPanel, IDebuggerPanel
{
    /// <summary>
    /// Code column identifier.
    /// </summary>
    public const string ColumnIdentifierCode = "Code";

    /// <summary>
    /// Description column identifier.
    /// </summary>
    public const string ColumnIdentifierDescription = "Description";

    /// <summary>
    /// File column identifier.
    /// </summary>
    public const string ColumnIdentifierFile = "File";

    /// <summary>
    /// Line column identifier.
    /// </summary>
    public const string ColumnIdentifierLine = "Line";

    /// <summary>
    /// Default value for a new <see cref="ErrorsPanel"/> <see cref="UseColumns"/> property.
    /// </summary>
    /// <value>
    /// Default value for a new <see cref="ErrorsPanel"/> <see cref="UseColumns"/> property.
    /// </value>
    /// <remarks>
    /// If this value is undefined, the default value is platform-specific.
    /// </remarks>
    public static bool? DefaultUseColumns;

    /// <summary>
    /// New <see cref="ErrorsPanel"/> instances should add a filter image in
    /// the toolbar. This is static property.
    /// </summary>
    public static bool DefaultAddFilterImage = true;

    /// <summary>
    /// New <see cref="ErrorsPanel"/> instances should enable long tap to show
    /// <see cref="ContextMenu"/>.
    /// This is static property.
    /// </summary>
    public static bool DefaultLongTapForContextMenu = true;

    /// <summary>
    /// Default <see cref="ErrorsPanel.ColumnCode"/> width.
    /// </summary>
    public static float DefaultColumnWidthCode = 100;

    /// <summary>
    /// Default <see cref="ErrorsPanel.ColumnDescription"/> width.
    /// </summary>
    public static float DefaultColumnWidthDescription = 500;

    /// <summary>
    /// Default <see cref="ErrorsPanel.ColumnFile"/> width.
    /// </summary>
    public static float DefaultColumnWidthFile = 200;

    /// <summary>
    /// Default <see cref="ErrorsPanel.ColumnLine"/> width.
    /// </summary>
    public static float DefaultColumnWidthLine = 70;

    /// <summary>
    /// Gets or sets default flags to use when converting an error to the text.
    /// </summary>
    /// <value>
    /// Default flags to use when converting an error to the text.
    /// </value>
    public static ErrorTextFlags DefaultErrorTextFlags =
        ErrorTextFlags.RemovePath|
        ErrorTextFlags.NoDescriptionTitle|
        ErrorTextFlags.NoFileTitle;

    /// <summary>
    /// Gets or sets flags to use when creting tooltips from an error text.
    /// </summary>
    /// <value>
    /// Flags to use when creting tooltips from an error text.
    /// </value>
    public static ErrorTextFlags DefaultErrorToolTipFlags =
        ErrorTextFlags.MultipleLines;

    /// <summary>
    /// Gets or sets whether to show the error tooltips.
    /// </summary>
    /// <value>Whether to show the error tooltips.</value>
    public static bool DefaultShowErrorToolTips = false;

    private readonly ObjectUniqueId titleId;
    private readonly ObjectUniqueId? filterImageId;
    private readonly ObjectUniqueId buttonIdError;
    private readonly ObjectUniqueId buttonIdWarning;
    private readonly ObjectUniqueId buttonIdMoreActions;
    private readonly ObjectUniqueId buttonIdNextError;
    private readonly ObjectUniqueId buttonIdPreviousError;

    private readonly ToolBar toolBar = new()
    {
        TextVisible = true,
        ItemSize = 32,
    };

    private readonly StdTreeView errorsView = new()
    {
        HasBorder = false,
    };

    private readonly bool useColumns;

    private readonly ListControlColumn columnCode;
    private readonly ListControlColumn columnDescription;
    private readonly ListControlColumn columnFile;
    private readonly ListControlColumn columnLine;

    private readonly ContextMenuStrip contextMenu = new();
    private readonly MenuItem cmiPreviousError = new();
    private readonly MenuItem cmiNextError = new();
    private readonly MenuItem cmiCopy = new();
    private readonly MenuItem cmiClearAll = new();

    private bool showErrors = true;
    private bool showWarnings = true;

    private IScriptDebuggerBase? debugger;
    private int updateCount = 0;

    /// <summary>
    /// Initializes a new instance of <see cref="ErrorsPanel"/> class.
    /// </summary>
    public ErrorsPanel()
    {
        Size = 200;
        DebugIdentifier = "MitaVo.ErrorsPanel";

        // An explicit DefaultUseColumns wins. Otherwise the column header is shown except on
        // tablet or phone devices.
        useColumns = DefaultUseColumns ?? !App.IsTabletOrPhoneDevice;

        toolBar.Padding = 1;
        toolBar.SetVisibleBorders(false, false, false, true);
        Layout = LayoutStyle.Vertical;

        titleId = toolBar.AddText(StringConsts.ErrorsPanelCaption);

        if (DefaultAddFilterImage)
        {
            // When the filter image is not added, filterImageId stays null, and ImageIdFilter
            // reports null.
            filterImageId = toolBar.AddPicture(KnownSvgImages.ImgFilter);
        }

        buttonIdError = toolBar.AddStickyBtn(
            StringConsts.ErrorsPanelButtonErrors,
            KnownColorSvgImages.ImgError,
            onClick: OnErrorsButtonClick);

        buttonIdWarning = toolBar.AddStickyBtn(
            StringConsts.ErrorsPanelButtonWarnings,
            KnownColorSvgImages.ImgWarning,
            onClick: OnWarningButtonClick);

        buttonIdPreviousError = toolBar.AddSpeedBtn(
            image: KnownSvgImages.ImgArrowUp,
            hint: StringConsts.ErrorsPanelToolTipNavigatePreviousError,
            onClick: OnPreviousErrorClick);

        buttonIdNextError = toolBar.AddSpeedBtn(
            image: KnownSvgImages.ImgArrowDown,
            hint: StringConsts.ErrorsPanelToolTipNavigateNextError,
            onClick: OnNextErrorClick);

        // The arrow buttons show only images, and their hints give the meaning.
        toolBar.SetTextVisible(buttonIdPreviousError, false);
        toolBar.SetTextVisible(buttonIdNextError, false);

        buttonIdMoreActions = ControlUtils.CreateMoreActionsButton(toolBar, contextMenu)
            .UniqueId;

        toolBar.Parent = this;

        errorsView.VerticalAlignment = VerticalAlignment.Fill;
        errorsView.Parent = this;

        // All four columns are always created, even without the header. AddCompilerError fills
        // their cells in every case.
        columnCode = errorsView.AddColumn(ColumnTitleCode, DefaultColumnWidthCode);
        columnDescription = errorsView.AddColumn(ColumnTitleDescription, DefaultColumnWidthDescription);
        columnFile = errorsView.AddColumn(ColumnTitleFile, DefaultColumnWidthFile);
        columnLine = errorsView.AddColumn(ColumnTitleLine, DefaultColumnWidthLine);

        columnCode.Name = ColumnIdentifierCode;
        columnDescription.Name = ColumnIdentifierDescription;
        columnFile.Name = ColumnIdentifierFile;
        columnLine.Name = ColumnIdentifierLine;

        if (useColumns)
            errorsView.Header.Visible = true;

        errorsView.ContextMenuStrip = contextMenu;

        errorsView.ContextMenuStrip.Add(cmiCopy);
        errorsView.ContextMenuStrip.Add(cmiClearAll);
        errorsView.ContextMenuStrip.AddSeparator();
        errorsView.ContextMenuStrip.Add(cmiNextError);
        errorsView.ContextMenuStrip.Add(cmiPreviousError);

        errorsView.ListBox.MouseDoubleClick += OnErrorDoubleClick;
        contextMenu.Opening += OnContextMenuOpening;
        cmiCopy.Click += OnErrorCopyClick;
        cmiClearAll.Click += OnClearAllClick;
        cmiNextError.Click += OnNextErrorClick;
        cmiPreviousError.Click += OnPreviousErrorClick;

        // The captions set by LoadFromResource are replaced by the counted texts that
        // UpdateButtonText writes next, so this order must be kept.
        LoadFromResource();

        UpdateButtonText();

        if (DefaultLongTapForContextMenu)
            ControlUtils.EnableContextMenuOnLongTap(errorsView.ListBox);

        PerformLayout();
    }

    /// <summary>
    /// Occurs when user clicks on error in the errors panel or navigates to
    /// the error using the following methods: <see cref="SelectFirstError"/>,
    /// <see cref="NextError"/>, <see cref="PreviousError"/>.
    /// </summary>
    public event EventHandler<ErrorClickEventArgs>? ErrorClick;

    /// <summary>
    /// Occurs when state of the panel were updated.
    /// </summary>
    public event EventHandler? UpdatePanelState;

    /// <summary>
    /// Gets the column title for code column.
    /// </summary>
    /// <value>
    /// A column title for code column.
    /// </value>
    public static string ColumnTitleCode => StringConsts.ErrorsPanelColumnCode;

    /// <summary>
    /// Gets the column title for description column.
    /// </summary>
    /// <value>
    /// A column title for description column.
    /// </value>
    public static string ColumnTitleDescription => StringConsts.ErrorsPanelColumnDescription;

    /// <summary>
    /// Gets the column title for file column.
    /// </summary>
    /// <value>
    /// A column title for file column.
    /// </value>
    public static string ColumnTitleFile => StringConsts.ErrorsPanelColumnFile;

    /// <summary>
    /// Gets the column title for line column.
    /// </summary>
    /// <value>
    /// A column title for line column.
    /// </value>
    public static string ColumnTitleLine => StringConsts.ErrorsPanelColumnLine;

    /// <summary>
    /// Gets column for error code.
    /// </summary>
    /// <value>
    /// A column for error code.
    /// </value>
    public ListControlColumn ColumnCode => columnCode;

    /// <summary>
    /// Gets column for error description.
    /// </summary>
    /// <value>
    /// A column for error description.
    /// </value>
    public ListControlColumn ColumnDescription => columnDescription;

    /// <summary>
    /// Gets column for error file.
    /// </summary>
    /// <value>
    /// A column for error file.
    /// </value>
    public ListControlColumn ColumnFile => columnFile;

    /// <summary>
    /// Gets column for error line number.
    /// </summary>
    /// <value>
    /// A column for error line number.
    /// </value>
    public ListControlColumn ColumnLine => columnLine;

    /// <summary>
    /// Gets or sets property value. Specifies whether to show errors list in
    /// the panel.
    /// </summary>
    /// <value>
    /// True if to show errors list in the panel, <c>false</c> otherwise.
    /// </value>
    /// <remarks>
    /// If the Boolean value is set to True errors are visible. This
    /// property has the same functionality as the
    /// <see cref="SetErrorsVisibility(bool)" />.
    /// </remarks>
    public bool ShowErrors
    {
        get
        {
            return showErrors;
        }

        set
        {
            // Setting the same value does nothing. A change goes through SetErrorsVisibility,
            // which also updates the button state and the list.
            if (showErrors != value)
            {
                SetErrorsVisibility(value);
            }
        }
    }

    /// <summary>
    /// Gets or sets property value. Specifies whether to show warnings list
    /// in the panel.
    /// </summary>
    /// <value>
    /// True if to show warnings list in the panel, <c>false</c> otherwise.
    /// </value>
    /// <remarks>
    /// If the Boolean value is set to True warnings are visible. This
    /// property has the same functionality as the
    /// <see cref="SetWarningsVisibility(bool)" />.
    /// </remarks>
    public bool ShowWarnings
    {
        get
        {
            return showWarnings;
        }

        set
        {
            // Setting the same value does nothing. A change goes through SetWarningsVisibility,
            // which also updates the button state and the list.
            if (showWarnings != value)
            {
                SetWarningsVisibility(value);
            }
        }
    }

    /// <summary>
    /// Gets a control that shows the list of errors.
    /// </summary>
    /// <value>A control that shows the list of errors.</value>
    public StdTreeView ErrorsView => errorsView;

    /// <summary>
    /// Gets whether to use columns or not.
    /// </summary>
    /// <value>Whether to use columns or not.</value>
    public bool UseColumns => useColumns;

    /// <summary>
    /// Gets tool bar.
    /// </summary>
    /// <value>Tool bar.</value>
    public ToolBar ToolBar => toolBar;

    /// <summary>
    /// Gets unique id for filter image if any.
    /// </summary>
    /// <value>Unique id for filter image if any.</value>
    public ObjectUniqueId? ImageIdFilter => filterImageId;

    /// <summary>
    /// Gets unique id for title button.
    /// </summary>
    /// <value>Unique id for title button.</value>
    public ObjectUniqueId ButtonIdTitle => titleId;

    /// <summary>
    /// Gets unique id for next error button.
    /// </summary>
    /// <value>Unique id for next error button.</value>
    public ObjectUniqueId ButtonIdNextError => buttonIdNextError;

    /// <summary>
    /// Gets unique id for previous error button.
    /// </summary>
    /// <value>Unique id for previous error button.</value>
    public ObjectUniqueId ButtonIdPreviousError => buttonIdPreviousError;

    /// <summary>
    /// Gets unique id for more actions.
    /// </summary>
    /// <value>Unique id for more actions.</value>
    public ObjectUniqueId ButtonIdMoreActions => buttonIdMoreActions;

    /// <summary>
    /// Gets unique id for error button.
    /// </summary>
    /// <value>Unique id for error button.</value>
    public ObjectUniqueId ButtonIdError => buttonIdError;

    /// <summary>
    /// Gets unique id for warning button.
    /// </summary>
    /// <value>Unique id for warning button.</value>
    public ObjectUniqueId ButtonIdWarning => buttonIdWarning;

    /// <summary>
    /// Gets or sets debugger.
    /// </summary>
    /// <value>Debugger.</value>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual IScriptDebuggerBase? Debugger
    {
        get
        {
            return debugger;
        }

        set
        {
            // Assigning the same debugger again is ignored, which avoids subscribing the handlers
            // twice.
            if (debugger != value)
            {
                // Handlers are detached from the old ScriptRun before the field is replaced, so a
                // debugger that is no longer assigned does not keep refilling this panel.
                if (debugger is not null
                    && debugger.ScriptRun is not null)
                {
                    debugger.ScriptRun.ScriptError -= OnScriptRunScriptError;
                    debugger.ScriptRun.ScriptCompiled -= OnScriptRunScriptCompiled;
                }

                debugger = value;

                if (debugger is not null && debugger.ScriptRun is not null)
                {
                    debugger.ScriptRun.ScriptError += OnScriptRunScriptError;
                    debugger.ScriptRun.ScriptCompiled += OnScriptRunScriptCompiled;
                }
            }
        }
    }

    /// <summary>
    /// Unsubscribing keeps a debugger that outlives this disposed panel from holding it alive
    /// and refilling it.
    /// </summary>
    protected override void DisposeManaged()
    {
        if (debugger is not null && debugger.ScriptRun is not null)
        {
            debugger.ScriptRun.ScriptError -= OnScriptRunScriptError;
            debugger.ScriptRun.ScriptCompiled -= OnScriptRunScriptCompiled;
        }

        base.DisposeManaged();
    }

    /// <summary>
    /// Gets the selected compilation error or
    /// <see cref="ScriptCompilationDiagnostic.Zero"/> if no error is selected.
    /// </summary>
    /// <value>
    /// Selected compilation error.
    /// </value>
    [Browsable(false)]
    public ScriptCompilationDiagnostic SelectedError
    {
        get
        {
            if (errorsView.SelectedItems.Count > 0)
            {
                // Only the first selected item is reported. An untagged item, or a Tag of another
                // type, gives Zero.
                return (errorsView.SelectedItems[0].Tag as ScriptCompilationDiagnostic?) ?? ScriptCompilationDiagnostic.Zero;
            }

            return ScriptCompilationDiagnostic.Zero;
        }
    }

    /// <summary>
    /// Gets update count.
    /// </summary>
    /// <value>Update count.</value>
    public int UpdateCount => updateCount;

    /// <summary>
    /// Clear the error list.
    /// </summary>
    /// <param name="onlyInSource">
    /// If <see langword="true"/> only errors in the source will be removed,
    /// if <see langword="false"/> all errors will be removed.
    /// </param>
    public virtual void Clear(bool onlyInSource = false)
    {
        Reset(onlyInSource);
    }

    /// <summary>
    /// Clear view.
    /// </summary>
    /// <param name="onlyInSource">
    /// If <see langword="true"/> only errors in the source will be removed,
    /// if <see langword="false"/> all errors will be removed.
    /// </param>
    public virtual void Reset(bool onlyInSource = false)
    {
        if(onlyInSource)
        {
            // The removals are wrapped in one BeginUpdate/EndUpdate pair, so the view redraws once
            // after all removals instead of once per item.
            errorsView.BeginUpdate();

            // The loop walks backwards so that removing an item does not shift the indexes of the
            // items still to be visited; a forward loop would skip the entry that follows each
            // removed one.
            for(int i = errorsView.RootItem.ItemCount - 1; i >= 0; i--)
            {
                var item = errorsView.RootItem.Items[i];
                ScriptCompilationDiagnostic error;

                if(item.Tag is ScriptCompilationDiagnostic)
                {
                    error = (ScriptCompilationDiagnostic)item.Tag;

                    // Only entries whose UserData is a boxed true are removed. Entries with null
                    // UserData, with a false value or with UserData of another type all stay in
                    // the list.
                    if (error.UserData is not null
                        && error.UserData is bool boolVal && boolVal)
                    {
                        item.Remove();
                    }
                }
            }

            errorsView.EndUpdate();
        }
        else
        {
            errorsView.Clear();
        }

        // This runs on both paths so that the error and warning counts on the toolbar buttons
        // match the list after it shrinks.
        UpdateButtonText();
    }

    /// <summary>
    /// Gets the error file name, to show in errors list.
    /// </summary>
    /// <param name="error">Compilation error.</param>
    /// <returns>Error file name.</returns>
    public virtual string? GetErrorFileName(ScriptCompilationDiagnostic error)
    {
        var debugger = this.debugger;

        if (debugger is null)
            return error.FileName;

        var scopeResolutionService = debugger.ScopeResolutionService;

        if (scopeResolutionService is null)
            return error.FileName;

        // The relative path is used only when a debugger and its scope resolution service are both
        // set. Otherwise the raw FileName is returned.
        return scopeResolutionService.GetRelativeFilePath(error.FileName);
    }

    /// <summary>
    /// Gets the error line number, to show in errors list.
    /// </summary>
    /// <param name="error">Compilation error.</param>
    /// <returns>Error line number.</returns>
    public virtual string GetErrorLineAsText(ScriptCompilationDiagnostic error)
    {
        // A negative line means the diagnostic has no position. It shows as an empty cell, and
        // GetErrorText then leaves out the "Line:" part.
        if (error.Line < 0)
            return string.Empty;

        // Lines are stored zero-based and shown one-based. For example, a stored Line of 4 shows
        // as "5".
        return (error.Line + 1).ToString();
    }

    /// <summary>
    /// Sets the debugger.
    /// </summary>
    /// <param name="debugger">Debugger to set.</param>
    public void SetDebugger(IScriptDebuggerBase debugger)
    {
        this.Debugger = debugger;
    }

    /// <summary>
    /// Gets error text for every column.
    /// </summary>
    /// <param name="error">Error.</param>
    /// <param name="flags">Tex conversion flags.</param>
    /// <returns>The error text for every column and the whole text.</returns>
    public virtual ErrorColumns GetErrorText(
        ScriptCompilationDiagnostic error,
        ErrorTextFlags flags)
    {
        // MultipleLines puts each part on its own line, as in tooltips. Without it the parts are
        // joined with ", ".
        var useLF = flags.HasFlag(ErrorTextFlags.MultipleLines);

        var sb = new StringBuilder();

        void AppendSeparator()
        {
            if (useLF)
                sb.AppendLine();
            else
                sb.Append(", ");
        }

        var code = GetErrorCodeSafe(error);
        var line = GetErrorLineAsText(error);
        // A null file name from GetErrorFileName is normalised to empty here, so the file part is
        // simply left out.
        var file = GetErrorFileName(error) ?? string.Empty;
        var msg = GetErrorMessageSafe(error);

        // Each part, with its separator, is added only when it is non-empty, so a missing code,
        // line or file leaves no stray separator. The description comes last and has no trailing
        // separator.
        if (!string.IsNullOrEmpty(code))
        {
            sb.Append($"{code}");
            AppendSeparator();
        }

        if (!string.IsNullOrEmpty(line))
        {
            sb.Append($"{ColumnTitleLine}: {line}");
            AppendSeparator();
        }

        if (!string.IsNullOrEmpty(file))
        {
            // RemovePath changes the returned File column too, not only WholeText. With
            // DefaultErrorTextFlags, a file "a/b/Main.cs" at stored line 4 with code CS0001 gives
            // "CS0001, Line: 5, Main.cs, message".
            if (flags.HasFlag(ErrorTextFlags.RemovePath))
                file = Path.GetFileName(file);
            var title = flags.HasFlag(ErrorTextFlags.NoFileTitle) ? string.Empty : ColumnTitleFile + ": ";
            sb.Append($"{title}{file}");
            AppendSeparator();
        }

        if (!string.IsNullOrEmpty(msg))
        {
            var title = flags.HasFlag(ErrorTextFlags.NoDescriptionTitle)
                ? string.Empty
                : ColumnTitleDescription + ": ";
            sb.Append($"{title}{msg}");
        }

        return new ErrorColumns
        {
            WholeText = sb.ToString(),
            Code = code,
            Line = line,
            File = file,
            Description = msg,
        };
    }

    /// <summary>
    /// Gets tooltip text for the error.
    /// </summary>
    /// <param name="error">Error.</param>
    /// <returns>Tooltip text.</returns>
    public virtual string GetErrorToolTip(ScriptCompilationDiagnostic error)
    {
        return GetErrorText(error, DefaultErrorToolTipFlags).WholeText;
    }

    /// <summary>
    /// Updates visibility of the <paramref name="item"/>.
    /// </summary>
    /// <param name="item">Item.</param>
    public virtual void UpdateItemVisibility(TreeViewItem item)
    {
        // Items without a Tag are left unchanged. A tagged item is assumed to hold a
        // ScriptCompilationDiagnostic, and the cast throws otherwise.
        if (item.Tag is null)
            return;

        var error = (ScriptCompilationDiagnostic)item.Tag;

        bool isError = error.Kind == ScriptCompilationDiagnosticKind.Error;
        bool isWarning = error.Kind == ScriptCompilationDiagnosticKind.Warning;

        // Only Error and Warning kinds can be visible. Info and any other kind are always hidden,
        // whatever the filter flags are.
        bool visible =
            (showErrors && isError) ||
            (showWarnings && isWarning);

        item.IsVisible = visible;
    }

    /// <summary>
    /// Updates visibility of all items.
    /// </summary>
    public virtual void UpdateItemsVisibility()
    {
        errorsView.BeginUpdate();

        foreach (var item in errorsView.RootItem.Items)
        {
            UpdateItemVisibility(item);
        }

        errorsView.EndUpdate();
    }

    /// <summary>
    /// Gets the <see cref="SvgImage"/> for the specified kind.
    /// </summary>
    /// <param name="kind">Error or warning.</param>
    /// <returns>
    /// The <see cref="SvgImage"/> for the specified kind.
    /// </returns>
    public virtual SvgImage? GetImage(ScriptCompilationDiagnosticKind kind)
    {
        switch (kind)
        {
            case ScriptCompilationDiagnosticKind.Error:
                return KnownColorSvgImages.ImgError;
            case ScriptCompilationDiagnosticKind.Warning:
                return KnownColorSvgImages.ImgWarning;
            case ScriptCompilationDiagnosticKind.Info:
                return KnownColorSvgImages.ImgInformation;
        }

        return null;
    }

    /// <summary>
    /// Add compiler error in errors list.
    /// </summary>
    /// <param name="error">Error description.</param>
    public virtual void AddCompilerError(ScriptCompilationDiagnostic error)
    {
        var columns = GetErrorText(error, DefaultErrorTextFlags);

        // The item text falls back to UnknownError only when WholeText is null. An empty WholeText
        // is kept as it is.
        var item = new TreeViewItem(columns.WholeText ?? StringConsts.UnknownError)
        {
            Tag = error,
            SvgImage = GetImage(error.Kind),
        };

        var cellCode = item.SafeCell(columnCode);
        cellCode.Text = columns.Code;
        // The code cell reuses the kind icon so that the icon is still shown when the column
        // layout is used.
        cellCode.SvgImage = item.SvgImage;

        item.SafeCell(columnLine).Text = columns.Line;
        item.SafeCell(columnFile).Text = columns.File;
        item.SafeCell(columnDescription).Text = columns.Description;

        if (DefaultShowErrorToolTips)
        {
            var toolTip = GetErrorToolTip(error);
            item.ToolTip = toolTip;
            item.IsToolTipVisible = true;
        }

        // Visibility is set before the item is added, so a filtered kind never appears briefly in
        // the list.
        UpdateItemVisibility(item);

        // UpdateButtonText recounts every item after each single add, so adding n items one at a
        // time recounts n times.
        errorsView.Add(item, false);
        UpdateButtonText();
    }

    /// <summary>
    /// Add compile error(s) in errors list.
    /// </summary>
    /// <param name="errors">Errors.</param>
    public virtual void AddCompilerErrors(ScriptCompilationDiagnostic[] errors)
    {
        BeginUpdateState();

        foreach (var error in errors)
        {
            AddCompilerError(error);
        }

        EndUpdateState();
    }

    /// <summary>
    /// Localizes the panel.
    /// </summary>
    public void Localize()
    {
        LoadFromResource();
    }

    /// <summary>
    /// Begins update.
    /// </summary>
    /// <returns>Update count.</returns>
    public int BeginUpdateState()
    {
        // Each call must be matched by exactly one EndUpdateState. Otherwise updateCount never
        // returns to zero and UpdateState, and the ScriptCompiled reset, stay blocked.
        errorsView.BeginUpdate();
        updateCount++;
        return updateCount;
    }

    /// <summary>
    /// Ends update.
    /// </summary>
    /// <returns>Update count.</returns>
    public int EndUpdateState()
    {
        // The counter is decremented first and UpdateState runs only when it reaches zero. Nested
        // Begin/End pairs therefore refresh the panel once, when the outermost pair ends.
        updateCount--;

        if (updateCount == 0)
            UpdateState();

        // UpdateState runs before errorsView.EndUpdate, so the visibility changes and TreeChanged
        // it makes land inside the same view batch and are drawn together.
        errorsView.EndUpdate();

        return updateCount;
    }

    /// <summary>
    /// Suspends update.
    /// </summary>
    /// <returns>Update count.</returns>
    public int DisableUpdateState()
    {
        // Unlike BeginUpdateState, this only raises the counter and leaves the view unbatched. It
        // must be paired with EnableUpdateState, which lowers the counter without calling
        // UpdateState.
        updateCount++;
        return updateCount;
    }

    /// <summary>
    /// Resumes update.
    /// </summary>
    /// <returns>Update count.</returns>
    public virtual int EnableUpdateState()
    {
        // No refresh runs here even when the count reaches zero. Callers that need the list
        // refreshed must call UpdateState themselves.
        updateCount--;
        return updateCount;
    }

    /// <summary>
    /// Used to navigate to the code for selected error.
    /// </summary>
    public virtual void NavigateToError()
    {
        var selectedError = SelectedError;

        // Nothing is raised for an empty selection, so handlers of ErrorClick never receive Zero.
        if (!selectedError.IsEmpty)
        {
            ErrorClick?.Invoke(this, new ErrorClickEventArgs { Error = selectedError });
        }
    }

    /// <summary>
    /// Gets error code or an empty string (if the error is empty).
    /// </summary>
    /// <param name="error">Error.</param>
    /// <returns>
    /// Error code or an empty string (if the error is empty).
    /// </returns>
    public virtual string GetErrorCodeSafe(ScriptCompilationDiagnostic error)
    {
        if (!error.IsEmpty)
            return StringUtilities.EscapeControlChars(error.Code) ?? string.Empty;
        return string.Empty;
    }

    /// <summary>
    /// Gets error message or an empty string (if the error is empty).
    /// </summary>
    /// <param name="error">Error.</param>
    /// <returns>
    /// Error message or an empty string (if the error is empty).
    /// </returns>
    public virtual string GetErrorMessageSafe(ScriptCompilationDiagnostic error)
    {
        if (!error.IsEmpty)
            return StringUtilities.EscapeControlChars(error.Message) ?? string.Empty;
        return string.Empty;
    }

    /// <summary>
    /// Copies selected errors to the clipboard.
    /// </summary>
    public virtual void CopyToClipboard()
    {
        var sb = new StringBuilder();

        if(errorsView.SelectedItems.Count > 0)
        {
            for(int i = 0; i < errorsView.SelectedItems.Count; i++)
            {
                // Entries that are not diagnostics are skipped, and each copied entry goes on its
                // own line.
                var error = (errorsView.SelectedItems[i].Tag as ScriptCompilationDiagnostic?) ?? ScriptCompilationDiagnostic.Zero;
                if (!error.IsEmpty)
                {
                    string msg = string.Format(StringConsts.ErrorCode,
                        GetErrorCodeSafe(error),
                        GetErrorMessageSafe(error),
                        error.FileName,
                        error.Line + 1);
                    if (sb.Length > 0)
                        sb.AppendLine();
                    sb.Append(msg);
                }
            }

            // The clipboard is set only when something is selected. With no selection it is left
            // unchanged.
            Clipboard.SetText(sb.ToString());
        }
    }

    /// <summary>
    /// Navigates to the previous error.
    /// </summary>
    public virtual void PreviousError()
    {
        errorsView.BeginUpdate();

        try
        {
            // At the first item, navigation wraps around to the last item.
            if(errorsView.ListBox.SelectedIndex == 0)
            {
                errorsView.SelectLastItem();
                NavigateToError();
            }
            else
            {
                errorsView.ListBox.SelectPreviousItem();
                NavigateToError();
            }
        }
        finally
        {
            errorsView.EndUpdate();
        }
    }

    /// <summary>
    /// Navigates to the first error.
    /// </summary>
    public virtual void SelectFirstError()
    {
        // With an empty list nothing is selected and no ErrorClick is raised.
        if(errorsView.Items.Count > 0)
        {
            errorsView.SelectFirstItem();
            NavigateToError();
        }
    }

    /// <summary>
    /// Navigates to the next error.
    /// </summary>
    public virtual void NextError()
    {
        errorsView.BeginUpdate();

        try
        {
            // At the last item, navigation wraps to the first item through SelectFirstError, which
            // also raises ErrorClick.
            if (errorsView.ListBox.SelectedIndex == errorsView.ListBox.Count - 1)
            {
                SelectFirstError();
            }
            else
            {
                errorsView.ListBox.SelectNextItem();
                NavigateToError();
            }
        }
        finally
        {
            errorsView.EndUpdate();
        }
    }

    /// <summary>
    /// Updates panel state.
    /// </summary>
    public virtual void UpdateState()
    {
        // While any update or disable scope is open, this whole refresh is skipped, including the
        // UpdatePanelState event.
        if(updateCount == 0)
        {
            UpdateButtonText();
            UpdateItemsVisibility();
            // TreeChanged runs after the item visibility flags are changed so that the view
            // rebuilds with the new filter applied.
            errorsView.TreeChanged();

            UpdatePanelState?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Shows or hides warnings
    /// </summary>
    /// <param name="visible">Visible.</param>
    public virtual void SetWarningsVisibility(bool visible)
    {
        showWarnings = visible;
        toolBar.SetToolSticky(buttonIdWarning, showWarnings);
        UpdateState();
    }

    /// <summary>
    /// Enumerates errors and warnings.
    /// </summary>
    /// <param name="errorCount">
    /// After the method, the number of errors.
    /// </param>
    /// <param name="warningCount">
    /// After the method, the number of warnings.
    /// </param>
    public virtual void EnumErrorAndWarningCount(out int errorCount, out int warningCount)
    {
        warningCount = 0;
        errorCount = 0;

        foreach (var item in errorsView.RootItem.Items)
        {
            if (item.Tag is not null)
            {
                var error = (ScriptCompilationDiagnostic)item.Tag;

                // Info and other kinds are not counted on either button.
                switch (error.Kind)
                {
                    case ScriptCompilationDiagnosticKind.Error:
                        errorCount++;
                        break;
                    case ScriptCompilationDiagnosticKind.Warning:
                        warningCount++;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Toggles warning visibility.
    /// </summary>
    public virtual void ToggleWarningsVisibility()
    {
        SetWarningsVisibility(!showWarnings);
    }

    /// <summary>
    /// Shows or hides errors.
    /// </summary>
    /// <param name="visible">Visible.</param>
    public virtual void SetErrorsVisibility(bool visible)
    {
        showErrors = visible;
        toolBar.SetToolSticky(buttonIdError, showErrors);
        UpdateState();
    }

    /// <summary>
    /// Toggles errors visibility.
    /// </summary>
    public virtual void ToggleErrorsVisibility()
    {
        SetErrorsVisibility(!showErrors);
    }

    /// <summary>
    /// Called when user clicks on error button.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event.</param>
    protected virtual void OnErrorsButtonClick(object? sender, EventArgs e)
    {
        ToggleErrorsVisibility();
    }

    /// <summary>
    /// Called when user clicks on warning button.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event.</param>
    protected virtual void OnWarningButtonClick(object? sender, EventArgs e)
    {
        ToggleWarningsVisibility();
    }

    /// <summary>
    /// Called when <see cref="IScriptRun.ScriptError"/> is occured.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event.</param>
    protected virtual void OnScriptRunScriptError(object? sender, ScriptErrorEventArgs e)
    {
        // Script events may be raised from a thread other than the UI thread, so the handling is
        // marshalled through BaseObject.Invoke before it touches any controls.
        BaseObject.Invoke(() =>
        {
            var debugger = Debugger;
            // A compile failure ends a running debug session. The stop call is not awaited, so the
            // list is refilled without waiting for the stop to finish.
            if (debugger?.IsStarted ?? false)
                debugger.StopDebuggingAsync();

            // When Errors is null the existing list is left untouched rather than cleared.
            if (e.Errors is not null)
            {
                // The outer scope keeps updateCount above zero while Reset and AddCompilerErrors
                // run. The inner EndUpdateState in AddCompilerErrors then does not refresh, and
                // only the final EndUpdateState here refreshes the panel once.
                BeginUpdateState();
                try
                {
                    Reset();
                    AddCompilerErrors(e.Errors);
                }
                finally
                {
                    EndUpdateState();
                }
            }
        });
    }

    /// <summary>
    /// Called when <see cref="IScriptRun.ScriptCompiled"/> is occured.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event.</param>
    protected virtual void OnScriptRunScriptCompiled(object? sender, EventArgs e)
    {
        BaseObject.Invoke(() =>
        {
            // A ScriptCompiled that arrives while an update scope is open does not clear the list.
            // This keeps a batch that is still being filled from being wiped partway through.
            if (updateCount == 0)
                Reset();
        });
    }

    /// <summary>
    /// Handles event.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event.</param>
    protected virtual void OnErrorDoubleClick(object? sender, EventArgs e)
    {
        NavigateToError();
    }

    /// <summary>
    /// Updates button text.
    /// </summary>
    protected virtual void UpdateButtonText()
    {
        toolBar.SetToolSticky(buttonIdError, showErrors);
        toolBar.SetToolSticky(buttonIdWarning, showWarnings);

        EnumErrorAndWarningCount(out var errorCount, out var warningCount);

        // The singular resource is used only for a count of exactly 1. A count of 0 uses the
        // plural form.
        string errorsText = errorCount == 1
            ? string.Format(StringConsts.ErrorText, errorCount)
            : string.Format(StringConsts.ErrorsText, errorCount);

        toolBar.SetToolText(buttonIdError, errorsText);

        string warningsText = warningCount == 1
            ? string.Format(StringConsts.WarningText, warningCount)
            : string.Format(StringConsts.WarningsText, warningCount);

        toolBar.SetToolText(buttonIdWarning, warningsText);

        // The toolbar is re-enabled every time the counts are refreshed.
        toolBar.Enabled = true;
    }

    /// <summary>
    /// Handles event.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event.</param>
    protected virtual void OnErrorCopyClick(object? sender, EventArgs e)
    {
        CopyToClipboard();
    }

    /// <summary>
    /// Handles event.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event.</param>
    protected virtual void OnClearAllClick(object? sender, EventArgs e)
    {
        Clear();
    }

    /// <summary>
    /// Handles event.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event.</param>
    protected virtual void OnNextErrorClick(object? sender, EventArgs e)
    {
        NextError();
    }

    /// <summary>
    /// Handles event.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event.</param>
    protected virtual void OnPreviousErrorClick(object? sender, EventArgs e)
    {
        PreviousError();
    }

    /// <summary>
    /// Handles event.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event.</param>
    protected virtual void OnContextMenuOpening(object? sender, CancelEventArgs e)
    {
        // Copy requires a diagnostic as the first selected item. Navigation requires any
        // selection, and Clear All requires a non-empty list.
        cmiCopy.Enabled = !SelectedError.IsEmpty;
        cmiClearAll.Enabled = errorsView.Items.Count > 0;
        cmiNextError.Enabled = errorsView.SelectedItems.Count > 0;
        cmiPreviousError.Enabled = errorsView.SelectedItems.Count > 0;
    }

    private void LoadFromResource()
    {
        columnCode.Title = StringConsts.ColumnHeaderCode;
        columnDescription.Title = StringConsts.ColumnHeaderDescription;
        columnFile.Title = StringConsts.ColumnHeaderFile;
        columnLine.Title = StringConsts.ColumnHeaderLine;

        cmiCopy.Text = StringConsts.CopyCaption;
        cmiClearAll.Text = StringConsts.ClearAllCaption;
        cmiNextError.Text = StringConsts.NextErrorCaption;
        cmiPreviousError.Text = StringConsts.PreviousErrorCaption;

        toolBar.SetToolText(buttonIdError, StringConsts.ErrorsCaption);
        toolBar.SetToolText(buttonIdWarning, StringConsts.WarningsCaption);
    }

    /// <summary>
    /// Flags to use when converting an error to a text.
    /// </summary>
    [Flags]
    public enum ErrorTextFlags
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// Removes the path part from the file name if any.
        /// </summary>
        RemovePath = 0x1,

        /// <summary>
        /// Makes multiline result.
        /// </summary>
        MultipleLines = 0x2,

        /// <summary>
        /// Doesn not show the title (like "Description:", it shows just text).
        /// </summary>
        NoDescriptionTitle = 0x4,

        /// <summary>
        /// Doesn not show the title (like "File:", it shows just text).
        /// </summary>
        NoFileTitle = 0x8,
    }

    /// <summary>
    /// Represents error text and text per columns.
    /// </summary>
    public struct ErrorColumns
    {
        /// <summary>
        /// Text for the all columns.
        /// </summary>
        public string? WholeText;

        /// <summary>
        /// Code column value.
        /// </summary>
        public string? Code;

        /// <summary>
        /// Line column value.
        /// </summary>
        public string? Line;

        /// <summary>
        /// File column value.
        /// </summary>
        public string? File;

        /// <summary>
        /// Description column value.
        /// </summary>
        public string? Description;
    }
}
