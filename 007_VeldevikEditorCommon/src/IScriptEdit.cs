using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veldevik.Editor.Common
{
    /// <summary>
    /// The script editor as a host sees it (WinForms line).
    /// </summary>
    public interface IScriptEdit
    {
        ContextMenuStrip DefaultMenu { get; }

        /// <summary>
        /// Takes a nullable key, so GetKeyIdentifier's result passes in directly.
        /// </summary>
        void AddNormalKeyAction(Keys? key, Action action);

        Keys? GetKeyIdentifier(string keyName);

        void SelectionInsertString(string text);

        void SetSelection(SelectionType selectionType, Point startPoint, Point endPoint);

        void Cut();

        void Copy();

        void Paste();

        void Delete();

        void SelectAll();

        void DeselectAll();

        void SelectWord();

        void Undo();

        void Redo();

        void SaveFile(string fileName);

        void LoadFile(string fileName);

        void Search();

        void Replace();

        void GotoLine();

        void Print();

        void PrintPreview();

        string GetSymbolAtCursor();

        /// <summary>
        /// Returns object; callers cast it to the type they expect.
        /// </summary>
        object GetSymbolAt(Point position);

        void UpdateSyntax();

        string GetLine(int index);
    }
}
