using System.Drawing;
using System.Reflection;
using MitaVo;
using Veldevik.Common.MitaVo;
using Veldevik.Editor.Common.MitaVo;
using Veldevik.Editor.MitaVo;
using Veldevik.Editor.TextSource.MitaVo;
using Veldevik.Syntax;
using Xunit;
using VD = Veldevik.Drawing;

namespace VeldevikEditor.Tests;

// One class: the tests share the toolkit's clipboard, idle queue and open windows.
public class VeldevikEditorTests
{
    // 150 high: ten lines of the 10-point mono font (15 each) fit in the editor.
    private static SyntaxEdit Edit(string text) => new() { Text = text, Size = new(400, 150) };

    [Fact]
    public void TypingDeletingNewLineAndTabChangeTheTextAndUndoRedoRestoreIt()
    {
        var edit = Edit("ab");
        edit.Position = new Point(1, 0);
        edit.PressChar('X');
        edit.PerformKeyPress('\r');
        edit.PressChar('\t');
        edit.Selection.DeleteRight();
        edit.PressChar('\b');
        Assert.Equal("aX\n", edit.Text);
        Assert.True(edit.Source.Modified);

        // Undo puts the caret after the text it restores.
        edit.Source.Undo(false);
        edit.Source.Undo(false);
        Assert.Equal("aX\n\tb", edit.Text);
        Assert.Equal(new Point(2, 1), edit.Position);
        edit.Source.Undo(true);
        Assert.Equal("ab", edit.Text);
        Assert.False(edit.Source.CanUndo());
        edit.Source.Redo();
        edit.Source.Redo();
        Assert.Equal("aX\nb", edit.Text);
    }

    [Fact]
    public void TypingOverASelectionIsOneUndoStepAndReadOnlyTextIsNotTyped()
    {
        var edit = Edit("one\ntwo\nthree");
        edit.Selection.SetSelection(new Point(3, 2), new Point(1, 0));
        Assert.Equal("ne\ntwo\nthr", edit.Selection.SelectedText);
        edit.PressChar('#');
        Assert.Equal("o#ee", edit.Text);
        edit.Source.Undo(false);
        Assert.Equal("one\ntwo\nthree", edit.Text);
        edit.Source.Redo();
        Assert.Equal("o#ee", edit.Text);
        Assert.False(edit.Source.CanRedo());

        edit.ReadOnly = true;
        edit.PressChar('x');
        Assert.Equal("o#ee", edit.Text);
    }

    [Fact]
    public void UndoAndRedoWithNothingToDoDoNothingAndLoadingAFileStartsAFreshHistory()
    {
        var edit = Edit("ab");
        edit.Source.Undo(false);
        edit.Source.Redo();
        Assert.Equal("ab", edit.Text);

        edit.PressChar('X');
        var file = Path.GetTempFileName();
        File.WriteAllText(file, "loaded\ntext");
        edit.Lines.LoadFile(file);
        File.Delete(file);
        Assert.False(edit.Source.CanUndo());
        edit.Source.Undo(false);
        Assert.Equal("loaded\ntext", edit.Text);
    }

    [Fact]
    public void NavigationKeysMoveTheCaretShiftSelectsAndDeleteDeletesWhereTheEditorAllows()
    {
        var edit = Edit("abc\nde");
        edit.Position = new Point(2, 0);
        (Keys Key, Point To)[] moves =
        [
            (Keys.Left, new(1, 0)), (Keys.Down, new(1, 1)), (Keys.End, new(2, 1)), (Keys.Right, new(2, 1)),
            (Keys.Home, new(0, 1)), (Keys.Left, new(3, 0)), (Keys.PageDown, new(2, 1)), (Keys.Up, new(2, 0)), (Keys.PageUp, new(2, 0)),
        ];
        foreach (var (key, to) in moves)
        {
            edit.PerformKeyDown(key);
            Assert.Equal((key, to), (key, edit.Position));
        }

        edit.PerformKeyDown(Keys.Shift | Keys.Down);
        edit.PerformKeyDown(Keys.Shift | Keys.Left);
        Assert.Equal("c\nd", edit.Selection.SelectedText);
        edit.PerformKeyDown(Keys.Delete);
        edit.PerformKeyDown(Keys.Delete);
        Assert.Equal("ab", edit.Text);
        edit.ReadOnly = true;
        edit.PerformKeyDown(Keys.Home);
        edit.PerformKeyDown(Keys.Delete);
        Assert.Equal("ab", edit.Text);

        // The caret is scrolled into view: ten lines fit, so a page down from the top shows lines 1-10.
        edit = Edit(string.Join("\n", Enumerable.Range(1, 50)));
        edit.PerformKeyDown(Keys.PageDown);
        Assert.Equal((new Point(0, 10), 1f), (edit.Position, edit.Scrolling.WindowOriginY));
    }

    [Fact]
    public void APressInTheTextOrTheGutterMovesTheCaretAndOneInTheGutterClicksIt()
    {
        var edit = Edit("abc\nde");
        int clicks = 0;
        edit.Gutter.Click += (s, e) => clicks++;
        var at = edit.DisplayToScreen(2, 1);
        edit.PerformMouseDown(at.X, at.Y + 1);
        Assert.Equal((new Point(2, 1), 0), (edit.Position, clicks));
        edit.PerformMouseDown(1, 1);
        Assert.Equal((new Point(0, 0), 1), (edit.Position, clicks));
    }

    [Fact]
    public void DeletingABlockThatStartsInsideALineKeepsThatLinesStyle()
    {
        var edit = Edit("one\ntwo\nthree\nfour");
        edit.Source.LineStyles.SetLineStyle(1, 0);
        edit.Source.LineStyles.SetLineStyle(2, 1);
        edit.Source.LineStyles.SetLineStyle(3, 2);
        edit.Selection.SetSelection(new Point(1, 1), new Point(2, 2));
        edit.PressChar('\b');
        Assert.Equal("one\ntree\nfour", edit.Text);
        Assert.Equal([(1, 0), (2, 2)], edit.Source.LineStyles.Select(x => (x.Line, x.Index)).Order());
    }

    [Fact]
    public void EditorCommandsRunTheClipboardCommandsWhileTheEditorAllows()
    {
        var edit = Edit("text");
        var toolBar = new ToolBar();
        foreach (var command in Enum.GetValues<EditorCommands.KnownCommand>())
            EditorCommands.AddCommand(toolBar, command, edit);
        var button = toolBar.Controls.OfType<SpeedButton>().ToDictionary(x => x.ToolTip ?? x.Text);

        Assert.False(button["Cut"].Enabled || button["Copy"].Enabled || button["Delete"].Enabled || button["Undo"].Enabled);
        Assert.False(button["More Actions"].Enabled);
        edit.ContextMenuStrip = edit.DefaultMenu;
        button["More Actions"].PerformClick();
        Assert.True(edit.DefaultMenu.Visible);
        button["Select All"].PerformClick();
        Assert.True(button["Cut"].Enabled && button["Copy"].Enabled && button["Delete"].Enabled);
        button["Copy"].PerformClick();
        button["Delete"].PerformClick();
        Assert.Equal(string.Empty, edit.Text);
        button["Paste"].PerformClick();
        button["Paste"].PerformClick();
        Assert.Equal("texttext", edit.Text);
        edit.Selection.SetSelection(new Point(0, 0), new Point(4, 0));
        button["Cut"].PerformClick();
        Assert.Equal(("text", "text"), (edit.Text, Clipboard.GetText()));
        button["Undo"].PerformClick();
        Assert.Equal("texttext", edit.Text);
        button["Redo"].PerformClick();
        Assert.Equal("text", edit.Text);

        edit.ReadOnly = true;
        edit.Selection.SelectAll();
        Assert.False(button["Cut"].Enabled || button["Paste"].Enabled || button["Delete"].Enabled);
        Assert.True(button["Copy"].Enabled);

        // An entry a host sets before anything has read the table outlasts the built-in one.
        var undo = EditorCommands.GetInfoFunc(EditorCommands.KnownCommand.Undo);
        typeof(EditorCommands).GetField("loaded", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, false);
        EditorCommands.SetInfo(EditorCommands.KnownCommand.Undo, () => new EditorCommands.Info("My Undo"));
        Assert.Equal("My Undo", EditorCommands.GetText(EditorCommands.KnownCommand.Undo));
        Assert.Equal("My Undo", Edit("text").DefaultMenu.Items[0].Text);
        EditorCommands.SetInfo(EditorCommands.KnownCommand.Undo, undo);
    }

    [Fact]
    public void PaintingAnXmlEditorDrawsTheTextInTheColoursOfItsStyles()
    {
        // The painter is left with the colour of the last run of text it drew.
        static VD.Color LastRunColour(string text)
        {
            var edit = Edit(text);
            edit.Lexer = new XmlParser();
            var painter = (MitaVoPainter)edit.Painter;
            painter.BeginPaint(edit.CreateGraphics());
            edit.SyntaxPaint.PaintWindow(0, edit.ClientArea, edit.ClientArea, VD.PointD.Empty, 1, 1, false, false);
            painter.EndPaint();
            return painter.TextColor;
        }

        // Element text has no colour of its own and is drawn in the editor's.
        Assert.Equal<VD.Color>([Color.Maroon, Color.Blue, Color.Green, Edit("").ForeColor], new[] { "<a", "<a>", "<!--c-->", "<a>t" }.Select(LastRunColour));
    }

    [Fact]
    public void GoToLineAsksInTheDialogAndMovesTheCaret()
    {
        var edit = Edit(string.Join("\n", Enumerable.Range(1, 50)));
        edit.GoToLine();
        var dialog = Window.OpenWindows.OfType<GoToLineDialog>().Single();
        Assert.Equal((StringConsts.DlgGotoCaption, 1), (dialog.Title, dialog.Line));
        dialog.Line = 40;
        dialog.Accept();
        Assert.Empty(Window.OpenWindows.OfType<GoToLineDialog>());
        Assert.Equal(new Point(0, 39), edit.Position);
        Assert.Equal(30, edit.Scrolling.WindowOriginY);
    }

    [Fact]
    public void MinimapFollowsScrollingAndAClickInItScrollsTheEditor()
    {
        var edit = Edit(string.Join("\n", Enumerable.Range(1, 100)));
        var minimap = (Minimap)edit.Minimap;
        minimap.Visible = true;
        Assert.Equal((0, 75), (minimap.CurrentFrameRect.Top, minimap.DisplayWidth));
        Assert.Equal(HitTest.Minimap, HitTestAt(edit, 399));

        // At scale 0.2 the strip shows 50 of the 100 lines: scrolled half way, it starts at line 25,
        // and the frame of lines 45-54 sits (45 - 25) * 15 * 0.2 = 60 below its top.
        edit.Scrolling.WindowOriginY = 45;
        Assert.Equal(60, minimap.CurrentFrameRect.Top);

        edit.Scrolling.WindowOriginY = 0;
        edit.PerformMouseDown(350, 100); // 100 / 0.2 = 500 pixels down: line 33, centred.
        Assert.Equal(28, edit.Scrolling.WindowOriginY);
    }

    [Fact]
    public void DemoUtilsSetEditorDefaultsFindRandomWordsAndLoadFiles()
    {
        var edit = Edit("alpha beta2 gamma\n  x_y (delta) epsilon");
        edit.Gutter.Options = GutterOptions.ShowStopRecording;
        DemoUtils.InitCommonEditorProps(edit);
        Assert.True(edit.Outlining.AllowOutlining);
        Assert.Equal(GutterOptions.ShowLineNumbers | GutterOptions.ShowFolding | GutterOptions.ShowExpandingArrows | GutterOptions.ShowLineSeparators, edit.Gutter.Options);
        Assert.Equal(SelectionOptions.UsePreciseWordSelection, edit.Selection.Options);
        Assert.Same(edit.DefaultMenu, edit.ContextMenuStrip);

        var ranges = DemoUtils.GetRandomEnglishWordRanges(edit, 10, 5, "f.txt").ToList();
        Assert.Equal(["alpha", "delta", "epsilon", "gamma"], ranges.Select(x => x.SourceText).Order());
        foreach (var r in ranges)
            Assert.Equal((r.SourceText, r.StartPoint.Y, "f.txt"), (edit.Lines[r.StartPoint.Y][r.StartPoint.X..r.EndPoint.X], r.EndPoint.Y, r.FileName));

        var source = new Veldevik.Editor.TextSource.MitaVo.TextSource();
        Assert.False(source.LoadOrAddNotFound("/no/such/file"));
        Assert.Equal(["File not found: /no/such/file"], source.Lines);
        var file = Path.GetTempFileName();
        File.WriteAllText(file, "loaded");
        Assert.True(source.LoadOrAddNotFound(file));
        Assert.Equal("loaded", source.Text);
        File.Delete(file);
    }

    [Fact]
    public void EditorTestsCommandsFindTheVisibleEditorAndRunOnIt()
    {
        var window = new Form();
        var hidden = Edit("hidden");
        hidden.CustomAttr["HideFromTests"] = true;
        var edit = Edit("shown");
        window.Controls.Add(hidden);
        window.Controls.Add(edit);
        window.Show();
        try
        {
            Assert.Same(edit, EditorTests.GetEditor());
            EditorTests.RunEditorAction("SelectAll", x => x.Selection.SelectAll());
            EditorTests.TestShowEditorProperties();
            App.DoEvents();
            Assert.Equal("shown", edit.Selection.SelectedText);
            Assert.True(edit.Focused);
            var grid = Window.OpenWindows.OfType<WindowPropertyGrid>().Single();
            Assert.Same(edit, grid.SelectedObject);
            grid.Close();

            var log = new StringWriter();
            Console.SetOut(log);
            EditorTests.LogSyntaxEditColors(edit);
            EditorTests.TestLogExistingLicenses();
            EditorTests.TestMessageBox();
            Assert.Contains("Editor.Selection.InActiveBackColor = #", log.ToString());
            Assert.Contains("License.LogExistingLicenses", log.ToString());
            Window.OpenWindows.OfType<MessageBox>().Single().Close(DialogResult.OK);
        }
        finally
        {
            window.Close();
        }

        Assert.Null(EditorTests.GetEditor());
    }

    private static HitTest HitTestAt(SyntaxEdit edit, float x)
    {
        var info = new HitTestInfo();
        edit.GetHitTest(x, 10, info);
        return info.HitTest;
    }
}
