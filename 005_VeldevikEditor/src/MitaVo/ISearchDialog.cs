using MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A search dialog of an editor: what both the popup panel and the plain dialog implement.
/// </summary>
public interface ISearchDialog
{
    ISearchSettings SearchSettings { get; }

    DialogResult Execute(ISearch search, bool isModal, bool isReplace);

    void ToggleMatchCase();

    void ToggleRegularExpressions();

    void ToggleSearchUp();

    void ToggleWholeWord();
}
