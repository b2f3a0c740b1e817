/*
 * Keeps the script editors of a debugger UI, keyed by file name, and shows them as tab pages.
 * TryGetEditorByFileName returns a registered editor, or obtains a new one by raising
 * EditorRequested; it then registers it and gives it the container's debugger, without showing it.
 * TryActivateEditor goes through that method, then creates the editor's tab page on first use and
 * selects it. Setting Debugger passes the new value on to every registered editor.
 * Go-to-definition and find commands from editors are raised again as CommandExecuted, and
 * CloseFile removes the page and the registration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Veldevik.Common;
using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.UI;
using MitaVo;

#nullable disable

namespace Veldevik.Scripter.Integration.MitaVo;

/// <summary>
/// Not thread safe, should be accessed only by the main thread.
/// </summary>
public class DebugCodeEditContainer : IDebugEditContainer
{
    /// <summary>
    /// Pages created here carry their editor in Tag, which ActiveEditor reads back to find the
    /// selected editor.
    /// </summary>
    private readonly TabControl tabControl;

    private readonly List<DebugCodeEdit> editors = new();

    /// <summary>
    /// Keys ignore case, so "Main.cs" and "main.cs" resolve to one editor; entries are added and
    /// removed together with the editors list.
    /// </summary>
    private readonly Dictionary<string, DebugCodeEdit> editorsByFileNames
        = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Holds only editors that have been activated at least once; an editor can be registered
    /// without having a page.
    /// </summary>
    private readonly Dictionary<DebugCodeEdit, TabPage> pagesByEditors = new();

    private IScriptDebuggerBase? debugger;

    public DebugCodeEditContainer(TabControl tabControl) => this.tabControl = tabControl;

    public event EventHandler<DebugEditRequestedEventArgs>? EditorRequested;

    public event EventHandler<DebugEditCommandExecutedEventArgs>? CommandExecuted;

    public IReadOnlyCollection<DebugCodeEdit> Editors => editors;

    public IScriptDebuggerBase? Debugger
    {
        get => debugger;
        set
        {
            // Skipping an unchanged value avoids pushing the same debugger to every editor again.
            if (debugger == value)
                return;

            var oldValue = debugger;

            debugger = value;

            OnDebuggerChanged(oldValue);
        }
    }

    public DebugCodeEdit? ActiveEditor => tabControl.SelectedPage?.Tag as DebugCodeEdit;

    public virtual DebugCodeEdit? TryActivateEditor(string fileName)
    {
        var editor = TryGetEditorByFileName(fileName);
        if (editor is null)
            return null;

        // The page and the ModifiedChanged subscription are created once per editor, on first
        // activation, so OnEditorModifiedChanged can index pagesByEditors without a missing key.
        if (!pagesByEditors.TryGetValue(editor, out var tabPage))
        {
            tabPage = CreatePage(editor);
            tabControl.Pages.Add(tabPage);
            pagesByEditors.Add(editor, tabPage);
            editor.ModifiedChanged += OnEditorModifiedChanged;
        }

        tabControl.SelectedPage = tabPage;

        return editor;
    }

    public virtual DebugCodeEdit? TryGetEditorByFileName(string? fileName)
    {
        if (fileName is null)
            return null;

        if (!IsEditorOpen(fileName, out var editor))
        {
            editor = TryRequestEdit(fileName);
            if (editor is null)
                return null;

            editor.Debugger = debugger;
            // An editor opened while a debugging session is started is made read-only; editors
            // that were already open are not changed here.
            if (debugger?.IsStarted == true)
                editor.ReadOnly = true;

            editor.GotoDefinition += OnEditorGotoDefinition;
            editor.FindAllReferences += OnEditorFindAllReferences;
            editor.FindAllImplementations += OnEditorFindAllImplementations;

            editorsByFileNames.Add(fileName, editor);
            editors.Add(editor);
        }

        return editor;
    }

    public virtual void CloseFile(string fileName)
    {
        if (!IsEditorOpen(fileName, out var editor))
            return;

        if (editor is null)
            return;

        // The page, if the editor was ever shown, leaves the tab control first, then the debugger
        // is detached before the editor is forgotten.
        if (pagesByEditors.TryGetValue(editor, out var tabPage))
            tabControl.Pages.Remove(tabPage);

        editor.ModifiedChanged -= OnEditorModifiedChanged;
        editor.Debugger = null;

        pagesByEditors.Remove(editor);
        editorsByFileNames.Remove(fileName);
        editors.Remove(editor);
    }

    /// <summary>
    /// For example, a modified editor with FileName "C:\scripts\Main.cs" gets the title "Main.cs*".
    /// </summary>
    protected virtual string GetPageTitle(DebugCodeEdit editor)
        => Path.GetFileName(editor.FileName) + (editor.Modified ? "*" : string.Empty);

    protected virtual void OnDebuggerChanged(IScriptDebuggerBase? oldValue)
    {
        // Every registered editor gets the new debugger, including editors that have no tab page.
        foreach (var editor in Editors)
            editor.Debugger = Debugger;
    }

    private bool IsEditorOpen(string fileName, out DebugCodeEdit? editor)
    {
        if (fileName is null)
        {
            editor = null;
            return false;
        }

        return editorsByFileNames.TryGetValue(fileName, out editor);
    }

    private void OnEditorModifiedChanged(object? sender, EventArgs e)
    {
        if (sender is not DebugCodeEdit editor)
            return;

        pagesByEditors[editor].Text = GetPageTitle(editor);
    }

    private void OnEditorFindAllReferences(object? sender, EventArgs e)
    {
        if (sender is not DebugCodeEdit editor)
            return;

        OnCommandExecuted(editor, DebugEditCommand.FindReferences);
    }

    private void OnEditorFindAllImplementations(object? sender, EventArgs e)
    {
        if (sender is not DebugCodeEdit editor)
            return;

        OnCommandExecuted(editor, DebugEditCommand.FindImplementations);
    }

    private void OnEditorGotoDefinition(object? sender, EventArgs e)
    {
        if (sender is not DebugCodeEdit editor)
            return;

        OnCommandExecuted(editor, DebugEditCommand.GotoDefinition);
    }

    private void OnCommandExecuted(DebugCodeEdit editor, DebugEditCommand command)
        => CommandExecuted?.Invoke(editor, new(editor, command));

    private DebugCodeEdit? TryRequestEdit(string? fileName)
    {
        // The result is null when no handler is attached, when the name is null or fails path
        // validation, or when the handlers leave DebugEdit unset.
        if (EditorRequested is null)
            return null;

        if (fileName is null)
            return null;

        if (!PathUtilities.IsPathValid(fileName))
            return null;

        DebugEditRequestedEventArgs args = new(fileName);
        EditorRequested(this, args);

        return args.DebugEdit;
    }

    private TabPage CreatePage(DebugCodeEdit editor)
    {
        var result = new TabPage(GetPageTitle(editor));
        result.Controls.Add(editor);
        result.Tag = editor;
        return result;
    }
}
