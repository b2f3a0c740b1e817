using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veldevik.Editor;
using Veldevik.Editor.Common;
using Veldevik.Syntax;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Veldevik.Editor.Common.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own temp folder and
    /// editor. Dispose removes both.
    /// </summary>
    public class ScriptCodeEditTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly KeyEdit edit = new KeyEdit();

        public ScriptCodeEditTests() => Directory.CreateDirectory(dir);

        public void Dispose()
        {
            edit.Dispose();
            // The delete is recursive because the folder still holds the files the test wrote.
            Directory.Delete(dir, true);
        }

        private string WriteFile(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Searches nested controls too. Single throws when the name is missing or appears twice.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        [Fact]
        public void LoadingAnXmlFileSetsTheXmlParserAndFindsTheSymbolAtTheCursor()
        {
            int parserChanged = 0;
            edit.ParserChanged += (s, e) => parserChanged++;
            edit.LoadFile(WriteFile("a.xml", "<root>\n  <item name=\"x\"/>\n</root>"));
            Assert.IsType<XmlParser>(edit.Lexer);
            Assert.Equal(1, parserChanged);
            Assert.Equal("  <item name=\"x\"/>", edit.GetLine(1));
            edit.Position = new Point(4, 1);
            Assert.Equal("item", edit.GetSymbolAtCursor());
            Assert.Equal("item", edit.GetSymbolAt(new Point(4, 1)));
            // An extension with no registered parser clears the Lexer, and that also raises
            // ParserChanged.
            edit.FileName = Path.Combine(dir, "a.txt");
            Assert.Null(edit.Lexer);
            Assert.Equal(2, parserChanged);
        }

        [Fact]
        public void ChoosesTheParserRegisteredForTheExtension()
        {
            // Parsers and CreateParserFunc are static, so this test restores them in finally. The
            // key is lower case, yet "a.CFG" still finds it.
            ScriptCodeEdit.Parsers[".cfg"] = typeof(XmlParser);
            // When CreateParserFunc is set, it builds the parser in place of the registered type.
            ScriptCodeEdit.CreateParserFunc = type => new Syntax.Parsers.Advanced.XmlParserWithSchema();
            try
            {
                edit.FileName = "a.CFG";
                Assert.IsType<Syntax.Parsers.Advanced.XmlParserWithSchema>(edit.Lexer);
                Assert.Equal("a.CFG", ((ISyntaxParser)edit.Lexer).FileName);
                // Once the factory is null, the registered type itself is created.
                ScriptCodeEdit.CreateParserFunc = null;
                edit.FileName = "b.cfg";
                Assert.IsType<XmlParser>(edit.Lexer);
            }
            finally
            {
                ScriptCodeEdit.Parsers.Remove(".cfg");
                ScriptCodeEdit.CreateParserFunc = null;
            }
        }

        [Fact]
        public void EditsUndoAndRedo()
        {
            edit.Text = "abc\ndef";
            edit.Position = new Point(3, 0);
            // Inserting "X\nY" at (3, 0) leaves the caret after Y, at (1, 1).
            edit.SelectionInsertString("X\nY");
            Assert.Equal("abcX\nY\ndef", edit.Text.Replace(Environment.NewLine, "\n"));
            Assert.Equal(new Point(1, 1), edit.Position);
            // The text is "abcX" / "Y" / "def". Deleting from (1, 0) to (1, 2) removes
            // "bcX\nY\nd", which leaves "aef".
            edit.SetSelection(SelectionType.Stream, new Point(1, 0), new Point(1, 2));
            edit.Delete();
            Assert.Equal("aef", edit.Text);
            edit.Undo();
            // Two undos are needed: one for the delete, one for the insert.
            edit.Undo();
            Assert.Equal("abc\ndef", edit.Text.Replace(Environment.NewLine, "\n"));
            Assert.False(edit.CanUndo);
            edit.Redo();
            Assert.Equal("abcX", edit.GetLine(0));
            // Redo restored only the insert; the delete can still be redone.
            Assert.True(edit.CanRedo);
        }

        [Fact]
        public void CutCopyAndPasteGoThroughTheClipboard()
        {
            edit.Text = "hello world";
            // With an empty selection there is nothing to copy.
            Assert.False(edit.CanCopy);
            edit.SetSelection(SelectionType.Stream, new Point(0, 0), new Point(5, 0));
            edit.Cut();
            Assert.Equal(" world", edit.Text);
            edit.Position = new Point(6, 0);
            edit.Paste();
            Assert.Equal(" worldhello", edit.Text);
            // "worldhello" has no separator in it, so it is selected as one word.
            edit.SelectWord();
            edit.Copy();
            Assert.Equal("worldhello", Clipboard.GetText());
        }

        [Fact]
        public void StatusTellsPositionModifiedAndOverwrite()
        {
            int changes = 0;
            edit.StatusChanged += (s, e) => changes++;
            edit.Text = "one\ntwo";
            edit.Position = new Point(2, 1);
            var status = edit.Status;
            Assert.Equal(string.Format(StringConsts.StatusText, 2, 3), status.Position);
            Assert.Equal(string.Empty, status.Modified);
            edit.SelectionInsertString("x");
            // Insert switches to overwrite mode. Press returns true when the key was handled.
            Assert.True(edit.Press(Keys.Insert));
            Assert.Equal(StringConsts.StatusModified, edit.Status.Modified);
            Assert.Equal(StringConsts.StatusOverwrite, edit.Status.Overwrite);
            edit.Source.ReadOnly = true;
            // Read-only takes precedence over the modified mark.
            Assert.Equal(StringConsts.StatusReadOnly, edit.Status.Modified);
            // Only a lower bound is checked, not the exact number of events.
            Assert.True(changes >= 3);
        }

        [Fact]
        public void SavesOnlyWhenChanged()
        {
            string path = Path.Combine(dir, "s.txt");
            edit.Text = "text";
            Assert.True(edit.SaveToFileIfChanged(path));
            Assert.Equal("text", File.ReadAllText(path));
            var old = new DateTime(2000, 1, 1);
            File.SetLastWriteTime(path, old);
            // The text is unchanged: the call still returns true, but the kept timestamp shows the
            // file was not rewritten.
            Assert.True(edit.SaveToFileIfChanged(path));
            Assert.Equal(old, File.GetLastWriteTime(path));
            edit.Text = "text2";
            Assert.True(edit.SaveToFileIfChanged(path));
            Assert.Equal("text2", File.ReadAllText(path));
        }

        [Fact]
        public void LoadsOnlyWhenTheFileChanged()
        {
            // The file uses CRLF line breaks. Saving later must keep them.
            string path = WriteFile("l.txt", "a\r\nb");
            edit.LoadFile(path);
            edit.Position = new Point(1, 1);
            edit.SelectionInsertString("c");
            edit.Undo();
            // The file has not changed, so the undo history survives the reload and the redo is
            // still there.
            Assert.True(edit.LoadFromFileIfChanged(path));
            Assert.True(edit.CanRedo);
            Assert.True(edit.SaveToFileIfChanged(path));
            // The unchanged text is not written back, so the CRLF content stays as it was.
            Assert.Equal("a\r\nb", File.ReadAllText(path));
            File.WriteAllText(path, "new");
            Assert.True(edit.LoadFromFileIfChanged(path));
            Assert.Equal("new", edit.Text);
            // A real reload from a changed file drops the undo history.
            Assert.False(edit.CanRedo);
            // A missing file returns false rather than throwing.
            Assert.False(edit.LoadFromFileIfChanged(Path.Combine(dir, "missing.txt")));
        }

        [Fact]
        public void GoesToTheLineChosenInTheDialog()
        {
            edit.Text = "1\n2\n3\n4";
            // The dialog is modal, so it is filled in and closed from its Shown handler, which
            // lets GotoLine return.
            edit.GotoLineDialog.Shown += (s, e) =>
            {
                // The line number is 1-based: 3 lands on line index 2.
                Find<NumericUpDown>(edit.GotoLineDialog, "lineNumber").Value = 3;
                Find<Button>(edit.GotoLineDialog, "ok").PerformClick();
            };
            edit.GotoLine();
            Assert.Equal(new Point(0, 2), edit.Position);
        }

        [Fact]
        public void PrintsEveryLineOnAsManyPagesAsItNeeds()
        {
            edit.Text = string.Join("\n", Enumerable.Range(1, 150));
            // The pages are rendered into memory, so no printer is needed.
            var controller = new System.Drawing.Printing.PreviewPrintController();
            edit.Printing.Document.PrintController = controller;
            edit.Print();
            Assert.True(controller.GetPreviewPageInfo().Length > 1);
        }

        [Fact]
        public void SearchesAndReplacesThroughTheDialog()
        {
            edit.Text = "alpha beta\nBeta gamma";
            edit.Position = new Point(8, 0);
            edit.Replace();
            var dialog = edit.SearchDialog;
            Find<TextBox>(dialog, "findText").Text = "beta";
            Find<Button>(dialog, "findNext").PerformClick();
            // After a find, the caret is left at the end of the match.
            Assert.Equal(new Point(4, 1), edit.Position);
            Find<Button>(dialog, "findNext").PerformClick();
            Assert.Equal(new Point(10, 0), edit.Position);
            Find<CheckBox>(dialog, "matchCase").Checked = true;
            Find<TextBox>(dialog, "replaceText").Text = "beta beta";
            Find<Button>(dialog, "replaceAll").PerformClick();
            // With match case on, "Beta" is left alone. The replacement contains the search text
            // and is not searched again.
            Assert.Equal("alpha beta beta\nBeta gamma", edit.Text.Replace(Environment.NewLine, "\n"));
        }

        [Fact]
        public void RunsAKeyActionAddedByName()
        {
            int runs = 0;
            edit.AddNormalKeyAction(edit.GetKeyIdentifier("Ctrl+Shift+K"), () => runs++);
            // An unknown name yields Keys.None, so this action never runs on Ctrl+Shift+K and runs
            // stays at 1.
            edit.AddNormalKeyAction(edit.GetKeyIdentifier("no such key"), () => runs += 10);
            Assert.True(edit.Press(Keys.Control | Keys.Shift | Keys.K));
            Assert.Equal(1, runs);
            Assert.Equal(Keys.None, edit.GetKeyIdentifier("no such key"));
        }

        /// <summary>
        /// Makes the protected ProcessCmdKey callable, with an empty Message.
        /// </summary>
        private class KeyEdit : ScriptCodeEdit
        {
            public bool Press(Keys keys)
            {
                var msg = default(Message);
                return ProcessCmdKey(ref msg, keys);
            }
        }
    }
}
