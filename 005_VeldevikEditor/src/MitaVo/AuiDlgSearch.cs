using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MitaVo;
using Veldevik.Drawing;
using Veldevik.Editor.TextSource.MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The find/replace popup panel shown over an editor: find and replace boxes, option toggles and
/// buttons that search the editor through <see cref="ISearch"/>.
/// </summary>
public class AuiDlgSearch : Panel, IDlgSearch, IVsControlResourceProvider
{
    private readonly TextBox findBox = new();
    private readonly TextBox replaceBox = new();
    private readonly SpeedButton replaceButton;
    private readonly SpeedButton replaceAllButton;
    private readonly Dictionary<SearchOptions, CheckBox> toggles = new()
    {
        [SearchOptions.CaseSensitive] = new() { Text = "Match case" },
        [SearchOptions.WholeWordsOnly] = new() { Text = "Match whole word" },
        [SearchOptions.RegularExpressions] = new() { Text = "Use regular expressions" },
    };

    private SearchOptions options;

    public AuiDlgSearch()
    {
        Visible = false;
        Size = new(PopupPanelSearchDialogPainter.MinimumDialogWidth, PopupPanelSearchDialogPainter.AutoScale(56f));
        findBox.TextChanged += (s, e) => HighlightAll();
        foreach (var toggle in toggles.Values)
            toggle.Click += (s, e) => HighlightAll();
        Control[] controls =
        [
            findBox, replaceBox, .. toggles.Values,
            Button("Find next", () => Perform((search, text, o) => search.Find(text, o))),
            replaceButton = Button("Replace", () => Perform((search, text, o) => search.Replace(text, replaceBox.Text, o))),
            replaceAllButton = Button("Replace all", () => Perform((search, text, o) => search.ReplaceAll(text, replaceBox.Text, o))),
            Button("Help", () => HelpRequested?.Invoke(this, new())),
            Button("Close", Close),
        ];
        foreach (var control in controls)
            Controls.Add(control);
    }

    public event EventHandler? Closed;

    public event HelpEventHandler? HelpRequested;

    public float Width
    {
        get => Size.Width;
        set => Size = new(value, Size.Height);
    }

    public float Height => Size.Height;

    public float Top
    {
        get => Location.Y;
        set => Location = new(Location.X, value);
    }

    public float Left
    {
        get => Location.X;
        set => Location = new(value, Location.Y);
    }

    public RectD Bounds => new(Left, Top, Width, Height);

    public bool ContainsFocus => Focused || Controls.Any(c => c.Focused);

    public bool ClearBookmarks { get; set; }

    public bool OptionsVisible { get; set; }

    /// <summary>
    /// Gets the options given to <see cref="Init"/> with those of the enabled toggles.
    /// </summary>
    public SearchOptions Options => toggles.Aggregate(options, (o, t) => t.Value.Checked && t.Value.Enabled ? o | t.Key : o & ~t.Key);

    public IList SearchList { get; } = new List<string>();

    public IList ReplaceList { get; } = new List<string>();

    public bool IsReplace
    {
        get => replaceBox.Visible;
        set => replaceBox.Visible = replaceButton.Visible = replaceAllButton.Visible = value;
    }

    public bool SelectionEnabled { get; set; }

    public PopupPanelSearchDialogPainter Painter { get; set; } = PopupPanelSearchDialog.DefaultPainter;

    public ISearch? Search { get; set; }

    VsControlsPainter IVsControlResourceProvider.Painter => Painter.ThemePainter;

    /// <summary>
    /// Gets the painter of the VS-like controls of the popup that holds the control, or the theme's.
    /// </summary>
    public static VsControlsPainter GetPainter(Control control)
    {
        for (AbstractControl? c = control; c is not null; c = c.Parent)
        {
            if (c is IVsControlResourceProvider provider)
                return provider.Painter;
        }

        return VsControlsTheme.Painter;
    }

    public void Init(ISearch search, SearchOptions options)
    {
        Search = search;
        this.options = options;
        foreach (var (flag, toggle) in toggles)
            toggle.Checked = (options & flag) != 0;
    }

    /// <summary>
    /// Shows the popup at the top right of the parent, with the focus in the find box.
    /// </summary>
    public void Show(Control? parent)
    {
        if (Parent != parent)
            Parent = parent;
        Left = Math.Max(0, (parent?.Size.Width ?? 0) - Width);
        Visible = true;
        findBox.SetFocus();
    }

    public void Close()
    {
        Visible = false;
        Parent = null;
        Closed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Marks the matches of the find text in the search, or none when there is no text.
    /// </summary>
    public void HighlightAll()
    {
        Search?.UnhighlightAll();
        Run((search, text, o) => search.HighlightAll(text, o));
    }

    public void UpdateFindText(string text) => findBox.Text = text;

    /// <summary>
    /// Moves the popup to another search; the options stay as they are.
    /// </summary>
    public void UpdateSearch(ISearch? search, bool init) => Search = search;

    public void ResetFont() => Font = null;

    public void ToggleMatchCase() => toggles[SearchOptions.CaseSensitive].PerformClick();

    public void ToggleRegularExpressions() => toggles[SearchOptions.RegularExpressions].PerformClick();

    public void ToggleWholeWord() => toggles[SearchOptions.WholeWordsOnly].PerformClick();

    public void EnableRegularExpressions(bool enable) => toggles[SearchOptions.RegularExpressions].Enabled = enable;

    public void ShowRegularExpressions(bool show) => toggles[SearchOptions.RegularExpressions].Visible = show;

    private static SpeedButton Button(string text, Action click)
    {
        var button = new SpeedButton { Text = text };
        button.Click += (s, e) => click();
        return button;
    }

    private static void Remember(IList list, string text)
    {
        if (text.Length == 0)
            return;
        list.Remove(text);
        list.Insert(0, text);
    }

    /// <summary>
    /// Runs a button's search and keeps its texts in the history lists.
    /// </summary>
    private void Perform(Action<ISearch, string, SearchOptions> action)
    {
        Remember(SearchList, findBox.Text);
        if (IsReplace)
            Remember(ReplaceList, replaceBox.Text);
        Run(action);
    }

    /// <summary>
    /// Runs a search with the find text and the options when there is text to find; a regular
    /// expression that does not parse finds nothing.
    /// </summary>
    private void Run(Action<ISearch, string, SearchOptions> action)
    {
        if (Search is null || findBox.Text.Length == 0)
            return;
        try
        {
            action(Search, findBox.Text, Options);
        }
        catch (RegexParseException)
        {
        }
    }
}
