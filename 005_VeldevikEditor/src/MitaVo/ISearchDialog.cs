using MitaVo;
using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A search dialog of an editor: what both the popup panel and the plain dialog implement.
/// </summary>
public interface ISearchDialog
{
    event HelpEventHandler? HelpRequested;

    bool Visible { get; set; }

    bool IsFocused { get; }

    Form? OwnerForm { get; set; }

    Font? Font { get; set; }

    ISearchSettings SearchSettings { get; }

    float Width { get; }

    DialogResult Execute(ISearch search, bool isModal, bool isReplace);

    DialogResult Execute(ISearch search, bool isModal, bool isReplace, IWin32Window owner);

    void Close();

    void DoneSearch(ISearch search);

    void EnsureVisible(RectD rect);

    void ToggleHiddenText();

    void ToggleMatchCase();

    void ToggleRegularExpressions();

    void ToggleSearchUp();

    void ToggleWholeWord();
}
