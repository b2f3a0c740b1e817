using Veldevik.Common;
using Veldevik.Editor.Wpf;
using Veldevik.Syntax;
using Veldevik.Syntax.Lexer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Keys = Veldevik.Editor.Wpf.Keys;
using Point = System.Drawing.Point;

namespace Veldevik.Editor.Common.Wpf
{
    /// <summary>
    /// IScriptEdit is the interface which must be implemented by classes supporting script editor WPF view.
    /// </summary>
    public interface IScriptEdit
    {
        /// <summary>
        /// Occurs when status text is changed.
        /// </summary>
        event EventHandler StatusChanged;

        /// <summary>
        /// Occurs when text is changed.
        /// </summary>
        event EventHandler TextChanged;

        /// <summary>
        /// Raised when the parser attached to the view changes.
        /// </summary>
        event EventHandler ParserChanged;

        /// <summary>
        /// Raised when the Modified flag changes, not on every edit. Use TextChanged to react to
        /// each edit.
        /// </summary>
        event EventHandler ModifiedChanged;

        /// <summary>
        /// Gets or sets whether outlining is allowed and enabled. 
        /// </summary>
        bool AllowOutlining { get; set; }

        /// <summary>
        /// Gets or sets whether line numbers are visible.
        /// </summary>
        bool LineNumbersVisible { get; set; }

        /// <summary>
        /// Gets or sets whether current line must be highlighted.
        /// </summary>
        bool HighlightCurrentLine { get; set; }

        /// <summary>
        /// Gets or sets lexer.
        /// </summary>
        ILexer? Lexer { get; set; }

        /// <summary>
        /// Gets dependency object parent instance.
        /// </summary>
        DependencyObject Parent { get; }

        /// <summary>
        /// Gets or sets current file name.
        /// </summary>
        string FileName { get; set; }

        /// <summary>
        /// Gets status text.
        /// </summary>
        string[] StatusText { get; }

        /// <summary>
        /// Gets script code edit status.
        /// </summary>
        ScriptCodeEditStatus Status { get; }

        /// <summary>
        /// Gets standard context menu.
        /// </summary>
        ContextMenu DefaultMenu { get; }

        /// <summary>
        /// Gets whether "Cut" command is enabled.
        /// </summary>
        bool CanCut { get; }

        /// <summary>
        /// Gets whether "Copy" command is enabled.
        /// </summary>
        bool CanCopy { get; }

        /// <summary>
        /// Gets whether "Paste" command is enabled.
        /// </summary>
        bool CanPaste { get; }

        /// <summary>
        /// Gets whether "Delete" command is enabled.
        /// </summary>
        bool CanDelete { get; }

        /// <summary>
        /// Gets whether "Undo" command is enabled.
        /// </summary>
        bool CanUndo { get; }

        /// <summary>
        /// Gets whether "Redo" command is enabled.
        /// </summary>
        bool CanRedo { get; }

        /// <summary>
        /// Gets whether text is modified.
        /// </summary>
        bool Modified { get; }

        /// <summary>
        /// Gets index of the current line.
        /// </summary>
        int CurrentLine { get; }

        /// <summary>
        /// Gets index of the char at the current line.
        /// </summary>
        int CurrentChar { get; }

        /// <summary>
        /// Gets or sets whether text is read-only.
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets text in the view.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Gets or sets current cursor position in the view.
        /// </summary>
        Point Position { get; set; }

        /// <summary>
        /// Applies template to the view.
        /// </summary>
        bool ApplyTemplate();

        /// <summary>
        /// See <see cref="UIElement.Focus"/>
        /// </summary>
        new bool Focus();

        /// <summary>
        /// Cut selected text to the clipboard.
        /// </summary>
        void Cut();

        /// <summary>
        /// Copy selected text to the clipboard.
        /// </summary>
        void Copy();

        /// <summary>
        /// Paste text from the clipboard.
        /// </summary>
        void Paste();

        /// <summary>
        /// Delete selected text.
        /// </summary>
        void Delete();

        /// <summary>
        /// Select all text.
        /// </summary>
        void SelectAll();

        /// <summary>
        /// Select text under current cursor positition.
        /// </summary>
        void SelectWord();

        /// <summary>
        /// Undo the last edit.
        /// </summary>
        void Undo();

        /// <summary>
        /// Redo the last edit.
        /// </summary>
        void Redo();

        /// <summary>
        /// Search text.
        /// </summary>
        void Search();

        /// <summary>
        /// Replace text.
        /// </summary>
        void Replace();

        /// <summary>
        /// Goto line.
        /// </summary>
        void GotoLine();

        /// <summary>
        /// Makes a specific position visible.
        /// </summary>
        void MakeVisible(Point position, bool centerLine);

        /// <summary>
        /// Saves the document to a specific file.
        /// </summary>
        void SaveFile(string fileName);

        /// <summary>
        /// Shows hint window.
        /// </summary>
        void ShowSimpleHint(string message, string? description = null,
            Point? pt = null);

        /// <summary>
        /// Shows hint window with "Error" icon.
        /// </summary>
        void ShowErrorHint(string message, Point? pt = null);

        /// <summary>
        /// Hides hint window.
        /// </summary>
        void HideCodeCompletionHint();

        /// <summary>
        /// Saves to the file, if changed.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="encoding">Text encoding. Set to null to default encoding.</param>
        bool SaveToFileIfChanged(string fileName, System.Text.Encoding? encoding = null);

        /// <summary>
        /// Loads from the file, if changed.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="encoding">Text encoding. Set to null to detect encoding automatically.</param>
        bool LoadFromFileIfChanged(string fileName, System.Text.Encoding? encoding = null);

        /// <summary>
        /// Gets key identifier by the specified key name. You can use the result as next method's key parameter value.
        /// </summary>
        Keys? GetKeyIdentifier(string keyName);

        /// <summary>
        /// Adds new key handler.
        /// </summary>
        void AddNormalKeyAction(Keys? key, Action action);

        /// <summary>
        /// Shows a list of undo records as a pending change without committing it. The preview is
        /// then either kept with ApplyPreviewTextChanges or dropped with RemovePreviewTextChanges.
        /// </summary>
        void PreviewTextChanges(IList<ITextUndo> changes);

        /// <summary>
        /// Previews inserting a single text at one position, as a shorter form of the list
        /// overload.
        /// </summary>
        void PreviewTextChanges(Point position, string text);

        /// <summary>
        /// Drops any previewed change. Check the result rather than assuming a preview was pending.
        /// </summary>
        bool RemovePreviewTextChanges();

        /// <summary>
        /// Commits the previewed change into the document. The result reports whether this
        /// succeeded, so check it before relying on the new text.
        /// </summary>
        bool ApplyPreviewTextChanges();

        /// <summary>
        /// Loads text from file.
        /// </summary>
        void LoadFile(string fileName);

        /// <summary>
        /// Prints the document.
        /// </summary>
        void Print();

        /// <summary>
        /// Shows a print preview of the document.
        /// </summary>
        void PrintPreview();

        /// <summary>
        /// Searches next.
        /// </summary>
        bool Find(string text);

        /// <summary>
        /// Moves cursor to a specific line.
        /// </summary>
        void MoveToLine(int y);

        /// <summary>
        /// Gets the symbol under cursor in the view.
        /// </summary>
        string? GetSymbolAtCursor();

        /// <summary>
        /// Returns an untyped object, or null when no symbol is at the position. Callers must check
        /// its runtime type.
        /// </summary>
        object? GetSymbolAt(Point position);

        /// <summary>
        /// Moves the cursor to the end of the current line.
        /// </summary>
        void MoveLineEnd();

        /// <summary>
        /// Opens a batch of edits that must be closed by a matching EndUpdate call, including on
        /// exceptions, or the view may stay in update mode. The int result is defined by the
        /// implementation.
        /// </summary>
        int BeginUpdate();

        /// <summary>
        /// Closes a batch opened by BeginUpdate. Call it once for each BeginUpdate.
        /// </summary>
        int EndUpdate();

        /// <summary>
        /// Returns null instead of throwing, so callers must handle a missing line.
        /// </summary>
        string? GetLine(int index);

        /// <summary>
        /// Looks up the declaration for the cursor position and returns null when none is found.
        /// </summary>
        SymbolLocation? FindDeclaration();

        /// <summary>
        /// Returns null when no location is found. The includeNonSource flag widens the search
        /// beyond source files, and it is off by default.
        /// </summary>
        SymbolLocation? FindDeclaration(Point position, bool includeNonSource = false);

        /// <summary>
        /// Async form of the cursor-based lookup.
        /// </summary>
        Task<SymbolLocation?> FindDeclarationAsync();

        /// <summary>
        /// Async form of the position overload. The null result has the same meaning as in the
        /// synchronous form.
        /// </summary>
        Task<SymbolLocation?> FindDeclarationAsync(Point position, bool includeNonSource = false);

        /// <summary>
        /// Adds the found ranges to the caller's list and returns an int. The list is passed in
        /// rather than returned, so callers can reuse or combine results.
        /// </summary>
        int FindReferences(Point position, IRangeList references);

        /// <summary>
        /// The caller owns the supplied list, and the task fills it. Do not read or change the list
        /// until the task completes.
        /// </summary>
        Task<int> FindReferencesAsync(Point position, IRangeList references);

        /// <summary>
        /// Uses the same output list convention as FindReferences, but collects implementations of
        /// the symbol at the position.
        /// </summary>
        int FindImplementations(Point position, IRangeList references);

        /// <summary>
        /// Works like FindReferencesAsync: the list belongs to the caller and should be read only
        /// after the task completes.
        /// </summary>
        Task<int> FindImplementationsAsync(Point position, IRangeList references);

        /// <summary>
        /// Moves the view to the declaration of the symbol under the cursor.
        /// </summary>
        void JumpToDeclaration();
    }
}
