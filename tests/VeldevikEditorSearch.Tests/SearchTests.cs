using System.Drawing;
using System.Xml.Serialization;
using MitaVo;
using Veldevik.Editor.MitaVo;
using Veldevik.Editor.TextSource.MitaVo;
using Xunit;

namespace VeldevikEditorSearch.Tests;

// One class: the search popup and its saved settings are shared by every editor.
public class SearchTests : IDisposable
{
    /// <summary>
    /// The fixed size gives the popup room to lay out its controls.
    /// </summary>
    private static SyntaxEdit Edit(string text) => new() { Text = text, Size = new(400, 150) };

    // Opens the popup over the editor with the options saved as the user's.
    private static AuiDlgSearch Open(SyntaxEdit edit, SearchOptions options, string find, bool isReplace = false)
    {
        // Set before Execute, so the popup starts from these options.
        edit.SearchDialog.SearchSettings.SearchOptions = options;
        // The popup returns No straight away instead of blocking like a modal dialog.
        Assert.Equal(DialogResult.No, edit.SearchDialog.Execute(edit, false, isReplace));
        var dlg = (AuiDlgSearch)((PopupPanelSearchDialog)edit.SearchDialog).SearchDlg!;
        dlg.UpdateFindText(find);
        return dlg;
    }

    private static void Click(AuiDlgSearch dlg, string button) =>
        dlg.Controls.OfType<SpeedButton>().First(b => b.Text == button).PerformClick();

    /// <summary>
    /// Covers length characters of line y, for example Range(4, 0, 3) is (4, 0) to (7, 0).
    /// </summary>
    private static (Point, Point) Range(int x, int y, int length) => (new(x, y), new(x + length, y));

    /// <summary>
    /// Closes the popup after each test, so the next test opens a fresh one.
    /// </summary>
    public void Dispose() => new PopupPanelSearchDialog().Close();

    [Fact]
    public void FindNextSelectsEachMatchAndMatchCaseAndWholeWordChangeTheResult()
    {
        // Ignoring case there are 4 matches; with match case, "Two" drops out. Whole word also
        // excludes "twofold".
        var edit = Edit("Two two\ntwofold two");
        var dlg = Open(edit, SearchOptions.None, "two");
        Assert.Same(edit, dlg.Parent);
        Assert.Equal(4, edit.SearchHighlights.Count);
        Click(dlg, "Find next");
        Assert.Equal(Range(0, 0, 3), edit.Selection.Range);

        edit.SearchDialog.ToggleMatchCase();
        Assert.Equal(3, edit.SearchHighlights.Count);
        Click(dlg, "Find next");
        Assert.Equal(Range(4, 0, 3), edit.Selection.Range);

        edit.SearchDialog.ToggleWholeWord();
        Click(dlg, "Find next");
        // On "twofold two" the whole word starts at column 8, and the caret ends after it, at
        // column 11.
        Assert.Equal(Range(8, 1, 3), edit.Selection.Range);
        Assert.Equal(new Point(11, 1), edit.Position);

        // Past the last match the search goes round to the first.
        Click(dlg, "Find next");
        Assert.Equal(Range(4, 0, 3), edit.Selection.Range);
    }

    [Fact]
    public void BackwardSearchFindsTheMatchesBeforeTheCaret()
    {
        var edit = Edit("ab ab\nab");
        // The caret is inside the second "ab", so searching backward finds (0, 0) first and leaves
        // the caret at the start of the match.
        edit.Position = new(4, 0);
        var dlg = Open(edit, SearchOptions.BackwardSearch, "ab");
        Click(dlg, "Find next");
        Assert.Equal(Range(0, 0, 2), edit.Selection.Range);
        Assert.Equal(new Point(0, 0), edit.Position);
        Click(dlg, "Find next");
        // Before the first match, a backward search goes round to the last one.
        Assert.Equal(Range(0, 1, 2), edit.Selection.Range);
    }

    [Fact]
    public void ReplaceAllWithRegularExpressionsIsOneUndoStepAndPlainTextMatchesLiterally()
    {
        var edit = Edit("a1 b22\nc333 $0");
        var dlg = Open(edit, SearchOptions.RegularExpressions, @"\d+", true);
        dlg.Controls.OfType<TextBox>().Last().Text = "<$0>";
        Click(dlg, "Replace all");
        // $0 stands for the whole match, so the digit in the literal "$0" is wrapped as well.
        Assert.Equal("a<1> b<22>\nc<333> $<0>", edit.Text);
        // One undo reverts every replacement at once.
        edit.Source.Undo(false);
        Assert.Equal("a1 b22\nc333 $0", edit.Text);

        edit.SearchDialog.ToggleRegularExpressions();
        Click(dlg, "Replace all");
        // As plain text, "\d+" occurs nowhere, so nothing changes.
        Assert.Equal("a1 b22\nc333 $0", edit.Text);
        dlg.UpdateFindText("$0");
        Click(dlg, "Replace all");
        // Plain text matches "$0" literally, and the replacement is inserted unchanged.
        Assert.Equal("a1 b22\nc333 <$0>", edit.Text);
    }

    [Fact]
    public void ReplaceReplacesTheSelectedMatchAndSelectsTheNext()
    {
        var edit = Edit("x x x");
        var dlg = Open(edit, SearchOptions.None, "x", true);
        dlg.Controls.OfType<TextBox>().Last().Text = "yy";
        Click(dlg, "Replace");
        // Nothing is selected yet, so the first Replace only selects the first match.
        Assert.Equal("x x x", edit.Text);
        Click(dlg, "Replace");
        Assert.Equal("yy x x", edit.Text);
        Assert.Equal(Range(3, 0, 1), edit.Selection.Range);
    }

    [Fact]
    public void SelectionOnlySearchesTheSelectedLinesAndAReadOnlyEditorIsNotReplaced()
    {
        var edit = Edit("x = 1\nx = 2\nx = 3\nx = 4");
        edit.Selection.SetSelection(new Point(0, 1), new Point(5, 2));
        var dlg = Open(edit, SearchOptions.None, "x", true);
        Assert.Equal([Range(0, 1, 1), Range(0, 2, 1)], edit.SearchHighlights);
        Click(dlg, "Find next");
        Assert.Equal(Range(0, 1, 1), edit.Selection.Range);
        Click(dlg, "Find next");
        Assert.Equal(Range(0, 2, 1), edit.Selection.Range);
        dlg.Controls.OfType<TextBox>().Last().Text = "y";
        Click(dlg, "Replace all");
        Assert.Equal("x = 1\ny = 2\ny = 3\nx = 4", edit.Text);

        // Read-only: find, replace and replace all all leave the text unchanged.
        edit.ReadOnly = true;
        dlg.UpdateFindText("y");
        dlg.Controls.OfType<TextBox>().Last().Text = "z";
        Click(dlg, "Find next");
        Click(dlg, "Replace");
        Click(dlg, "Replace all");
        Assert.Equal("x = 1\ny = 2\ny = 3\nx = 4", edit.Text);
    }

    [Fact]
    public void AOneLineSelectionPrefillsTheFindBoxAndAFindOnlyPopupShowsNoReplaceControls()
    {
        var edit = Edit("one two\nthree");
        edit.Selection.SetSelection(new Point(4, 0), new Point(7, 0));
        edit.SearchDialog.SearchSettings.SearchOptions = SearchOptions.FindSelectedText;
        edit.SearchDialog.Execute(edit, false, false);
        var dlg = (AuiDlgSearch)((PopupPanelSearchDialog)edit.SearchDialog).SearchDlg!;
        // The one-line selection "two" fills the find box.
        Assert.Equal("two", dlg.Controls.OfType<TextBox>().First().Text);
        Assert.Equal(["Find next", "Help", "Close"], dlg.Controls.OfType<SpeedButton>().Where(b => b.Visible).Select(b => b.Text));
        // The last TextBox is the replace box, and it stays hidden in find-only mode.
        Assert.False(dlg.Controls.OfType<TextBox>().Last().Visible);
    }

    [Fact]
    public void ARegularExpressionThatDoesNotParseFindsNothing()
    {
        var edit = Edit("(a)");
        // "(" does not parse. Nothing is found, and no exception escapes.
        var dlg = Open(edit, SearchOptions.RegularExpressions, "(");
        Click(dlg, "Find next");
        Assert.Empty(edit.SearchHighlights);
        Assert.True(edit.Selection.IsEmpty);
    }

    [Fact]
    public void OpeningAgainKeepsTheOptionsAndClosingSavesThemWithTheHistory()
    {
        var edit = Edit("abc");
        var dlg = Open(edit, SearchOptions.None, "abc");
        edit.SearchDialog.ToggleMatchCase();
        Click(dlg, "Find next");
        // Reopening as replace keeps the options toggled since the last open.
        edit.SearchDialog.Execute(edit, false, true);
        Assert.Equal(SearchOptions.CaseSensitive, dlg.Options);

        // Closing saves the options and the history to the settings, detaches the popup and clears
        // the highlights.
        Click(dlg, "Close");
        var settings = edit.SearchDialog.SearchSettings;
        Assert.Equal(SearchOptions.CaseSensitive, settings.SearchOptions);
        Assert.Equal("abc", settings.SearchList[0]);
        Assert.Null(dlg.Parent);
        Assert.Empty(edit.SearchHighlights);
    }

    [Fact]
    public void ThePopupMovesToTheEditorThatTakesTheFocus()
    {
        var first = Edit("word");
        var second = Edit("a word");
        first.SetFocus();
        var dlg = Open(first, SearchOptions.None, "word");
        // Focus moves the popup. The old editor loses its highlights, and the new one is searched:
        // "a word" matches at columns 2 to 6.
        second.SetFocus();
        Assert.Same(second, dlg.Parent);
        Assert.Same(second, dlg.Search);
        Assert.Empty(first.SearchHighlights);
        Assert.Equal((new Point(2, 0), new Point(6, 0)), second.SearchHighlights.Single());
    }

    [Fact]
    public void ThePlainSearchDialogShowsNothingAndTogglesItsOptions()
    {
        var edit = Edit("text");
        edit.SearchDialog = new PlessSearchDialog();
        // This dialog returns OK and adds no control to the editor.
        Assert.Equal(DialogResult.OK, edit.SearchDialog.Execute(edit, false, true));
        var before = edit.SearchDialog.SearchSettings.SearchOptions;
        edit.SearchDialog.ToggleWholeWord();
        edit.SearchDialog.ToggleSearchUp();
        // Each toggle flips a single flag, so XOR with the old options predicts the result.
        Assert.Equal(before ^ SearchOptions.WholeWordsOnly ^ SearchOptions.BackwardSearch, edit.SearchDialog.SearchSettings.SearchOptions);
        Assert.Empty(edit.Controls);
    }

    private static T RoundTrip<T>(T info)
    {
        // Goes through a string, the same path that saving and loading settings take.
        var serializer = new XmlSerializer(typeof(T));
        var writer = new StringWriter();
        serializer.Serialize(writer, info);
        return (T)serializer.Deserialize(new StringReader(writer.ToString()))!;
    }

    [Fact]
    public void SearchSettingsSaveToXmlAndLoadBack()
    {
        var settings = new SearchSettings { SearchOptions = SearchOptions.CaseSensitive | SearchOptions.RegularExpressions };
        settings.SearchList.Add("find");
        settings.ReplaceList.Add("replace");
        var loaded = new SearchSettings();
        // FixupReferences copies the loaded values into the given settings.
        RoundTrip(new XmlSearchSettingsInfo(settings)).FixupReferences(loaded);
        Assert.Equal(settings.SearchOptions, loaded.SearchOptions);
        Assert.Equal(["find"], loaded.SearchList);
        Assert.Equal(["replace"], loaded.ReplaceList);
    }

    [Fact]
    public void MacrosSaveToXmlAndLoadBack()
    {
        var macros = new MacroKeyList { new MacroKeyData { Keys = Keys.F5, Text = "one" }, new MacroKeyData { Keys = Keys.F6, Text = "two" } };
        var loaded = new MacroKeyList();
        RoundTrip(new XmlMacroKeysDataInfo(macros)).FixupReferences(loaded);
        Assert.Equal(macros.Select(m => (m.Keys, m.Text)), loaded.Select(m => (m.Keys, m.Text)));

        var writer = new StringWriter();
        new XmlSerializer(typeof(XmlMacroKeysDataInfo)).Serialize(writer, new XmlMacroKeysDataInfo(new MacroKeyList()));
        // An empty macro list writes no Macros element at all.
        Assert.DoesNotContain("Macros", writer.ToString());
    }
}
