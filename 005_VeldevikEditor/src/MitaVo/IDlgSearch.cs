using System;
using System.Collections;
using MitaVo;
using Veldevik.Drawing;
using Veldevik.Editor.TextSource.MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The find/replace popup that search dialogs show over an editor.
/// </summary>
public interface IDlgSearch : IDisposable
{
    event EventHandler? Closed;

    event HelpEventHandler? HelpRequested;

    bool Visible { get; set; }

    /// <summary>
    /// Width can be set; Height is read-only.
    /// </summary>
    float Width { get; set; }

    float Height { get; }

    float Top { get; set; }

    float Left { get; set; }

    RectD Bounds { get; }

    bool ContainsFocus { get; }

    bool ClearBookmarks { get; set; }

    bool OptionsVisible { get; set; }

    SearchOptions Options { get; }

    /// <summary>
    /// Non-generic lists holding the search and replace histories.
    /// </summary>
    IList SearchList { get; }

    IList ReplaceList { get; }

    /// <summary>
    /// Switches the popup between find and replace mode.
    /// </summary>
    bool IsReplace { get; set; }

    bool SelectionEnabled { get; set; }

    Font? Font { get; set; }

    PopupPanelSearchDialogPainter Painter { get; set; }

    ISearch? Search { get; set; }

    /// <summary>
    /// Binds the popup to the text it searches in and the options it starts with.
    /// </summary>
    void Init(ISearch search, SearchOptions options);

    void Show(Control? parent);

    void Close();

    void HighlightAll();

    void UpdateFindText(string text);

    void UpdateSearch(ISearch? search, bool init);

    void ResetFont();

    void ToggleMatchCase();

    void ToggleRegularExpressions();

    void ToggleWholeWord();

    void EnableRegularExpressions(bool enable);

    void ShowRegularExpressions(bool show);
}
