using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Veldevik.Common;
using Veldevik.Editor.GestureConverter;
using Veldevik.Syntax;
using Veldevik.Syntax.Lexer;

namespace Veldevik.Editor.Common
{
    /// <summary>
    /// Control that represents a script code edit. This class contains most common high level
    /// properties and methods.
    /// </summary>
    [ToolboxItem(false)]
    [DesignerCategory("Code")]
    public class ScriptCodeEdit : SyntaxEdit, IScriptEdit, IControl
    {
        /// <summary>
        /// Collection of parsers. Parsers will be used according to file extension.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static IDictionary<string, Type> Parsers//must be public for designer
        {
            get;
            private set;
        }

        static ScriptCodeEdit()
        {
            // The dictionary is static, so registrations apply to every instance in the process.
            // It uses the default case-sensitive comparer, which is why UpdateLexer lowercases the
            // extension before lookup.
            Parsers = new Dictionary<string, Type>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptCodeEdit"/> class.
        /// </summary>
        public ScriptCodeEdit()
        {
            // The control subscribes to its own source and selection so it can forward state
            // changes as StatusChanged and TextChanged.
            SourceStateChanged += OnSourceStateChanged;
            Selection.SelectionChanged += OnSelectionChanged;
            Outlining.AllowOutlining = true;
            HighlightSymbolReferences = true;
            HighlightReferences = true;
            Lines.UseSpaces = true;
        }

        /// <summary>
        /// Method that is executed then new instance of <see cref="Veldevik.Syntax.Lexer.ILexer"/>
        /// is created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static CreateParserFunc CreateParserFunc
        {
            get;
            set;
        }

        /// <summary>
        /// Occurs when the status of the <see cref="ScriptCodeEdit"/>(position, readonly, etc) is changed.
        /// </summary>
        public event EventHandler StatusChanged;

        /// <summary>
        /// Occurs when <see cref="Lexer" /> is changed.
        /// </summary>
        public event EventHandler ParserChanged;

        /// <summary>
        /// Occurs when <see cref="Text" /> in control is changed.
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// Gets or sets a source of text for the <see cref="ScriptCodeEdit"/>.
        /// </summary>
        public override Veldevik.Editor.TextSource.ITextSource Source
        {
            get
            {
                return base.Source;
            }

            set
            {
                var oldValue = base.Source;
                // The lexer is released only when the control leaves its own inner text source for
                // a different one. Moving between other sources keeps the current lexer. A new
                // lexer is chosen only when none remains, using the new source's file name.
                if (oldValue == InnerTextSource && oldValue != value)
                    ReleaseLexer();
                base.Source = value;
                if (Lexer == null && value != null)
                    UpdateLexer();
            }
        }

        /// <summary>
        /// Gets or sets a source file name for this control (read-write).
        /// </summary>
        [DefaultValue("")]
        [Browsable(false)]
        public string FileName
        {
            get
            {
                if (Source == null)
                    return string.Empty;
                return Source.FileName;
            }

            set
            {
                // Assigning the current name does nothing. Without a Source the value is dropped,
                // and FileName keeps returning an empty string.
                if (FileName == value)
                    return;
                if (Source != null)
                {
                    Source.FileName = value;
                    // Each new name re-selects the parser, because the extension may have changed.
                    UpdateLexer();
                }
            }
        }

        /// <summary>
        /// Gets the current line in the source (read-only).
        /// </summary>
        [Browsable(false)]
        public int CurrentLine
        {
            get { return Position.Y; }
        }

        /// <summary>
        /// Gets the current column in the source (read-only).
        /// </summary>
        [Browsable(false)]
        public int CurrentChar
        {
            get { return Position.X; }
        }

        /// <summary>
        /// Gets status information of code edit (read-only).
        /// </summary>
        /// <value>
        /// This property is obsolete. Use <see cref="ScriptCodeEdit.Status" /> property instead.
        /// This property value is an array with 3 elements.
        /// </value>
        [Obsolete("Use Status instead.")]
        [Browsable(false)]
        public string[] StatusText
        {
            get
            {
                var status = Status;
                // The element order is fixed as position, modified, overwrite.
                return new string[]
                {
                    status.Position, status.Modified, status.Overwrite
                };
            }
        }

        /// <summary>
        /// Same as <see cref="ScriptCodeEdit.StatusText" />, but in form of
        /// struct that has named string fields.
        /// </summary>
        public ScriptCodeEditStatus Status
        {
            get
            {
                return new ScriptCodeEditStatus(
                    string.Format(StringConsts.StatusText, Position.Y + 1, Position.X + 1),
                    Source.ReadOnly ? StringConsts.StatusReadOnly :
                    (Source.Modified ? StringConsts.StatusModified : string.Empty),
                    Source.Overwrite ? StringConsts.StatusOverwrite : string.Empty);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the text may be cut from the code edit (read-only).
        /// </summary>
        [Browsable(false)]
        public bool CanCut
        {
            // A missing Selection reports false rather than throwing, and the other Can*
            // properties follow the same pattern.
            get { return Selection != null && Selection.CanCut(); }
        }

        /// <summary>
        /// Gets a value indicating whether text may be copied to the clipboard (read-only).
        /// </summary>
        [Browsable(false)]
        public bool CanCopy
        {
            get { return Selection != null && Selection.CanCopy(); }
        }

        /// <summary>
        /// Gets a value indicating whether text may be pasted from the clipboard (read-only).
        /// </summary>
        [Browsable(false)]
        public bool CanPaste
        {
            get { return Selection != null && Selection.CanPaste(); }
        }

        /// <summary>
        /// Gets a value indicating whether characters may be deleted
        /// e.g. while pressing DEL key (read-only).
        /// </summary>
        [Browsable(false)]
        public bool CanDelete
        {
            get { return Selection != null && Selection.CanDelete(); }
        }

        /// <summary>
        /// Gets a value indicating whether edit control may perform Undo operation (read-only).
        /// </summary>
        [Browsable(false)]
        public bool CanUndo
        {
            get { return Source != null && Source.CanUndo(); }
        }

        /// <summary>
        /// Gets a value indicating whether edit control may perform Redo operation (read-only).
        /// </summary>
        [Browsable(false)]
        public bool CanRedo
        {
            get { return Source != null && Source.CanRedo(); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Veldevik.Syntax.Lexer.ILexer" />.
        /// </summary>
        [DefaultValue(null)]
        public override ILexer Lexer
        {
            get
            {
                return base.Lexer;
            }

            set
            {
                // ParserChanged is raised only on an actual change. Assigning the same lexer again
                // raises nothing.
                if (base.Lexer != value)
                {
                    base.Lexer = value;
                    OnParserChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the current line will be highlighted.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HighlightCurrentLine
        {
            get
            {
                return LineSeparator.Options.HasFlag(SeparatorOptions.HighlightCurrentLine);
            }

            set
            {
                if (value)
                    LineSeparator.Options |= SeparatorOptions.HighlightCurrentLine;
                else
                    LineSeparator.Options &= ~SeparatorOptions.HighlightCurrentLine;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether text outlining is allowed.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool AllowOutlining
        {
            get
            {
                return Outlining.AllowOutlining;
            }

            set
            {
                Outlining.AllowOutlining = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether line numbers are visible.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool LineNumbersVisible
        {
            get
            {
                return Gutter.Options.HasFlag(GutterOptions.PaintLineNumbers);
            }

            set
            {
                if (value)
                    Gutter.Options |= GutterOptions.PaintLineNumbers;
                else
                    Gutter.Options &= ~GutterOptions.PaintLineNumbers;
            }
        }

        /// <inheritdoc />
        public void AddNormalKeyAction(Keys? key, Action action)
        {
            // A null key or Keys.None registers nothing.
            if (key == null || key == Keys.None)
                return;
            KeyList.AddNormal(key.Value, new KeyEvent(() => action()));
        }

        /// <inheritdoc />
        public Keys? GetKeyIdentifier(string keyName)
        {
            try
            {
                return KeyGestureConverter.FromString(keyName);
            }
            catch (Exception e)
            {
                // A name that cannot be parsed yields Keys.None rather than null.
                // AddNormalKeyAction ignores Keys.None, so such a binding is silently dropped.
                Utilities.Nop(e);
                return Keys.None;
            }
        }

        /// <summary>
        /// Reload file if it has been changed.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="encoding">The encoding.</param>
        /// <returns>True if the file has been reloaded.</returns>
        public bool LoadFromFileIfChanged(string fileName, Encoding encoding = null)
        {
            try
            {
                // Defaults to UTF-8 so the comparison uses the same encoding as TextAsBytes.
                if (encoding == null)
                    encoding = Encoding.UTF8;
                // Encoding.GetBytes emits no preamble. A UTF-8 file that starts with a BOM
                // therefore never matches these bytes and is always reloaded.
                byte[] bytes = TextAsBytes(encoding);
                if (File.Exists(fileName))
                {
                    byte[] oldBytes = File.ReadAllBytes(fileName) ?? Array.Empty<byte>();
                    // Returns true when the file already matches the text, without reloading.
                    // Returns false when the file is missing or any step throws.
                    if (!oldBytes.SequenceEqual(bytes))
                    {
                        return LoadFile(fileName, encoding);
                    }
                    else
                        return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Save file if it has been changed.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="encoding">The encoding.</param>
        /// <returns>True if the file has been saved.</returns>
        public bool SaveToFileIfChanged(string fileName, Encoding encoding = null)
        {
            try
            {
                if (encoding == null)
                    encoding = Encoding.UTF8;
                var bytes = TextAsBytes(encoding);
                var changed = false;

                if (!File.Exists(fileName))
                {
                    changed = true;
                }
                else
                {
                    // Comparing sizes first avoids reading the file when the lengths already
                    // differ. For example, a 120-byte file against 118 bytes of text counts as
                    // changed at once.
                    if (PathUtilities.TryGetFileSize(fileName, out long size))
                    {
                        if (size != bytes.Length)
                        {
                            changed = true;
                        }
                        else
                        {
                            byte[] oldBytes = File.ReadAllBytes(fileName) ?? Array.Empty<byte>();

                            if (!oldBytes.SequenceEqual(bytes))
                            {
                                changed = true;
                            }
                        }
                    }
                    else
                    {
                        // If the size cannot be read, the file is treated as changed and
                        // rewritten.
                        changed = true;
                    }
                }

                // Returns true both when nothing needed writing and after a write. Any exception
                // during the check or the write returns false.
                if (!changed)
                {
                    return true;
                }

                // File.Delete does not throw when the file is absent. The bytes are written
                // without a preamble, so the saved file carries no BOM.
                File.Delete(fileName);
                File.WriteAllBytes(fileName, bytes);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same as <see cref="ScriptCodeEdit.Text" /> but converted to the bytes array
        /// using the <paramref name="encoding" />.
        /// </summary>
        /// <param name="encoding">Text encoding.</param>
        /// <returns>The byte array.</returns>
        public byte[] TextAsBytes(Encoding encoding = null)
        {
            var text = Text;
            if (encoding == null)
                encoding = Encoding.UTF8;
            return encoding.GetBytes(text);
        }

        /// <inheritdoc />
        public void SelectionInsertString(string text)
        {
            Selection.InsertString(text);
        }

        /// <inheritdoc />
        public void SetSelection(SelectionType selectionType, Point startPoint, Point endPoint)
        {
            Selection.SetSelection(selectionType, startPoint, endPoint);
        }

        /// <inheritdoc />
        public void Cut()
        {
            Selection.Cut();
        }

        /// <inheritdoc />
        public void Copy()
        {
            Selection.Copy();
        }

        /// <inheritdoc />
        public void Paste()
        {
            Selection.Paste();
        }

        /// <inheritdoc />
        public void Delete()
        {
            Selection.DeleteRight();
        }

        /// <inheritdoc />
        public void SelectAll()
        {
            Selection.SelectAll();
        }

        /// <inheritdoc />
        public void DeselectAll()
        {
            Selection.Clear();
        }

        /// <inheritdoc />
        public void SelectWord()
        {
            Selection.SelectWord();
        }

        /// <inheritdoc />
        public void Undo()
        {
            Source.Undo(false);
        }

        /// <inheritdoc />
        public void Redo()
        {
            Source.Redo();
        }

        /// <inheritdoc />
        public void SaveFile(string fileName)
        {
            Source.SaveFile(fileName);
        }

        /// <inheritdoc />
        public void LoadFile(string fileName)
        {
            // FileName is assigned first so UpdateLexer picks the parser from the new extension.
            // Prepare runs after the lines are loaded, so the parser sees the new content.
            FileName = fileName;
            Source.Lines.LoadFile(fileName);
            (Lexer as ISyntaxParser)?.Prepare(fileName, Lines, PrepareReason.CreateOrLoad);
        }

        /// <inheritdoc />
        public void Search()
        {
            SearchDialog.Execute(this);
        }

        /// <inheritdoc />
        public void Replace()
        {
            SearchDialog.Execute(this, false, true);
        }

        /// <inheritdoc />
        public void GotoLine()
        {
            // The dialog starts at the current line. The cursor moves only when the dialog returns
            // OK.
            int line = Position.Y;
            if (GotoLineDialog.Execute(this, Lines.Count, ref line) == DialogResult.OK)
                MoveToLine(line);
        }

        /// <inheritdoc />
        public void Print()
        {
            Printing.Print();
        }

        /// <inheritdoc />
        public void PrintPreview()
        {
            Printing.ExecutePrintPreviewDialog();
        }

        /// <inheritdoc />
        public string GetSymbolAtCursor()
        {
            // Zero interval and no async make the provider available as soon as
            // ExecuteCodeCompletion returns. When the provider is not IQuickInfo, an empty string
            // is returned.
            var args = new CodeCompletionArgs();
            args.Init(CodeCompletionType.QuickInfo, Position);
            args.ToolTip = true;
            args.Interval = 0;
            args.Notify = false;
            args.AllowAsync = false;
            ExecuteCodeCompletion(args);
            if (!(args.Provider is Veldevik.Syntax.CodeCompletion.IQuickInfo quickInfo))
            {
                return string.Empty;
            }

            return quickInfo.Symbol;
        }

        /// <inheritdoc />
        public object GetSymbolAt(Point position)
        {
            // Null when the lexer is not an ISyntaxParser or no declaration is found at the
            // position.
            var declaration = (Lexer as ISyntaxParser)?.FindDeclaration(position);
            if (declaration == null)
                return null;
            return declaration.Symbol;
        }

        /// <inheritdoc />
        public void UpdateSyntax()
        {
            (Lexer as ISyntaxParser)?.ReparseText();
        }

        /// <inheritdoc />
        public string GetLine(int index)
        {
            return Lines[index];
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only disposable lexers are cleared here. Clearing goes through the Lexer setter
                // and so raises ParserChanged.
                if (Lexer is IDisposable d)
                {
                    d.Dispose();
                    Lexer = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <inheritdoc />
        protected override bool ShouldSerializeSource()
        {
            return base.ShouldSerializeSource();
        }

        /// <summary>
        /// Raises the <see cref="ScriptCodeEdit.StatusChanged" /> event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void OnSelectionChanged(object sender, EventArgs e)
        {
            StatusChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Raises the <see cref="ScriptCodeEdit.StatusChanged" /> event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="NotifyEventArgs"/> instance containing the event data.</param>
        protected void OnSourceStateChanged(object sender, NotifyEventArgs e)
        {
            // TextChanged fires only when the text itself changed. StatusChanged fires on every
            // source state change, including text changes.
            if (e.State.HasFlag(NotifyState.Text))
            {
                TextChanged?.Invoke(this, e);
            }

            StatusChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Raises the <see cref="ScriptCodeEdit.ParserChanged" /> event.
        /// </summary>
        protected virtual void OnParserChanged()
        {
            ParserChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Releases the current lexer.
        /// </summary>
        protected virtual void ReleaseLexer()
        {
            var d = Lexer as IDisposable;
            // Lexer is cleared before disposal, so the base control and ParserChanged handlers no
            // longer hold the lexer when it is disposed.
            Lexer = null;
            d?.Dispose();
        }

        /// <summary>
        /// Updates the parser.
        /// </summary>
        protected virtual void UpdateLexer()
        {
            ReleaseLexer();
            // Path.GetExtension keeps the leading dot, and the result is lowercased, so "Main.CS"
            // looks up ".cs". Keys registered in Parsers must therefore be lowercase and include
            // the dot.
            string ext = Path.GetExtension(FileName).ToLower();
            // .xml and .resx always get XmlParser, even if Parsers has an entry for them. When no
            // entry matches, Lexer stays null after the release above.
            if (ext == ".xml" || ext == ".resx")
                Lexer = new XmlParser();
            else if (Parsers.TryGetValue(ext, out Type parserType))
            {
                // CreateParserFunc, when set, replaces plain construction. The Activator path
                // yields null when the registered type does not implement ILexer.
                if (CreateParserFunc != null)
                    Lexer = CreateParserFunc(parserType);
                else
                    Lexer = Activator.CreateInstance(parserType) as ILexer;
            }

            // The parser receives the control's file name; lexers that are not ISyntaxParser are
            // left as they are.
            var p = Lexer as ISyntaxParser;
            if (p != null)
                p.FileName = FileName;
        }

        /// <summary>
        /// Explicit implementation exposes the base control's default context menu through
        /// IScriptEdit.
        /// </summary>
        ContextMenuStrip IScriptEdit.DefaultMenu
        {
            get
            {
                return base.DefaultMenu;
            }
        }
    }
}
